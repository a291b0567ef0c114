/// <summary>
/// Loads the skin colour rows of the Lua table Table_RoleColor, found inside Lua_Table, once, when
/// the AvatarSkinData singleton is first built. Each row is parsed into a SkinTable and stored in
/// SkinDataDic under its id. Keys absent from a row leave that field at its default.
/// </summary>
public class SkinTable
{
	public int id;
	public string ColorName;
	public float Contrast;
	public float Saturation;
	public float Lightness;
	public float color_r;
	public float color_g;
	public float color_b;

	/// <summary>
	/// Every value goes through ToString and then int or float Parse, so a value that is present
	/// but not numeric throws. The Lua keys R, G and B fill color_r, color_g and color_b.
	/// </summary>
	public SkinTable(SLua.LuaTable Table)
	{
		if (Table["id"] != null)
			this.id = int.Parse(Table["id"].ToString());
		if (Table["ColorName"] != null)
			this.ColorName = Table["ColorName"].ToString();
		if (Table["Contrast"] != null)
			this.Contrast = float.Parse(Table["Contrast"].ToString());
		if (Table["Saturation"] != null)
			this.Saturation = float.Parse(Table["Saturation"].ToString());
		if (Table["Lightness"] != null)
			this.Lightness = float.Parse(Table["Lightness"].ToString());
		if (Table["R"] != null)
			this.color_r = float.Parse(Table["R"].ToString());
		if (Table["G"] != null)
			this.color_g = float.Parse(Table["G"].ToString());
		if (Table["B"] == null)
			return;

		this.color_b = float.Parse(Table["B"].ToString());
	}
}

public class AvatarSkinData : SingletonO<AvatarSkinData>
{
	private SLua.LuaTable mSkinData;
	public System.Collections.Generic.Dictionary<int, SkinTable> SkinDataDic;

	public AvatarSkinData()
	{
		this.SkinDataDic = new System.Collections.Generic.Dictionary<int, SkinTable>();
		SLua.LuaTable table = SingletonO<MyLuaSrv>.Instance.GetTable("Lua_Table");
		SLua.LuaTable luaTable = table["Table_RoleColor"] as SLua.LuaTable;
		System.Collections.Generic.IEnumerator<SLua.LuaTable.TablePair> enumerator = luaTable.GetEnumerator();
		while (enumerator.MoveNext())
		{
			SkinTable skinTable = new SkinTable(enumerator.Current.value as SLua.LuaTable);
			// Dictionary.Add throws on a repeated id, and rows without an id all share key 0.
			this.SkinDataDic.Add(skinTable.id, skinTable);
		}
		enumerator.Dispose();
	}
}
