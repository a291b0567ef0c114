/*
 * Checks and masks text against a word list that is loaded from Resources on first use and then
 * kept in a static list. Both public methods read it through Words, so the first call does the
 * loading. If the asset is missing, the list stays empty and no text ever matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dirty-word filter. Its words are the lines of ConstFolder/Txt/WordCN, read on first use;
/// matching ignores case.
/// </summary>
public static class GreatWallConfig
{
    private const string cWordListPath = "ConstFolder/Txt/WordCN";
    private static List<string> mWords;

    private static List<string> Words
    {
        get
        {
            // The list is built only once; an empty list from a missing asset is kept too, so
            // loading is not tried again.
            if (mWords == null)
            {
                mWords = new List<string>();
                TextAsset asset = Resources.Load(cWordListPath) as TextAsset;
                if (asset != null)
                {
                    // Splitting on both '\r' and '\n' with RemoveEmptyEntries works for CRLF and
                    // LF files alike and drops blank lines.
                    string[] lines = asset.text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string word = lines[i].Trim();
                        if (word.Length > 0)
                        {
                            mWords.Add(word);
                        }
                    }
                }
            }
            return mWords;
        }
    }

    public static bool CheckIfHasDirtyWord(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        List<string> words = Words;
        for (int i = 0; i < words.Count; i++)
        {
            // This is a substring test, not a whole-word one, so a listed word inside a longer
            // word also counts.
            if (str.IndexOf(words[i], StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each listed word becomes as many '*' as it has characters.
    /// </summary>
    public static string ReplaceDirtyWord(string str)
    {
        // Null or empty input comes back as it was.
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }
        List<string> words = Words;
        for (int i = 0; i < words.Count; i++)
        {
            int index = str.IndexOf(words[i], StringComparison.OrdinalIgnoreCase);
            // The stars have the same length as the word, so later indices stay valid. For word
            // "ab" in "xABab", the first match at 1 gives "x**ab", and the search from 3 finds 3
            // and gives "x****".
            while (index >= 0)
            {
                str = str.Substring(0, index) + new string('*', words[i].Length) + str.Substring(index + words[i].Length);
                index = str.IndexOf(words[i], index + words[i].Length, StringComparison.OrdinalIgnoreCase);
            }
        }
        return str;
    }
}
