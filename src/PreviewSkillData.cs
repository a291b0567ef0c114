/// <summary>
/// Fetches preview skill rows from the Lua function BridgingClass.GetPreviewSkill and turns each
/// row into a PreviewSkillTable holding an id and a name. The function handle is looked up once and
/// cached. Dispose drops it, so the next use looks it up again.
/// </summary>
public class PreviewSkillTable
{
	public int preSkillId;
	public string preSkillName;

	/// <summary>
	/// An absent key leaves preSkillId at 0 or preSkillName null. A preSkillId that is not numeric
	/// throws in int.Parse.
	/// </summary>
	public PreviewSkillTable(SLua.LuaTable Table)
	{
		if (Table["preSkillId"] != null)
			this.preSkillId = int.Parse(Table["preSkillId"].ToString());
		if (Table["preSkillName"] == null)
			return;

		this.preSkillName = Table["preSkillName"].ToString();
	}
}

public class PreviewSkillData : SingletonO<PreviewSkillData>
{
	private System.Collections.Generic.List<PreviewSkillTable> _previewSkill;
	private SLua.LuaFunction _GetPreviewSkillFunc;

	public PreviewSkillData()
	{
	}

	public SLua.LuaFunction GetPreviewSkillFunc
	{
		get
		{
			if ((SLua.LuaVar)this._GetPreviewSkillFunc == (SLua.LuaVar)null)
			{
				this._GetPreviewSkillFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetPreviewSkill");
			}
			return this._GetPreviewSkillFunc;
		}
	}

	public void Dispose()
	{
		this._GetPreviewSkillFunc = (SLua.LuaFunction)null;
	}

	private SLua.LuaTable previewSkillData
	{
		get
		{
			if ((SLua.LuaVar)this.GetPreviewSkillFunc == (SLua.LuaVar)null)
			{
				return (SLua.LuaTable)null;
			}
			// Returns null when the handle is missing, or when the call yields nothing or a value
			// that is not a table.
			object obj = this.GetPreviewSkillFunc.call();
			if (obj != null)
			{
				return obj as SLua.LuaTable;
			}
			return (SLua.LuaTable)null;
		}
	}

	public System.Collections.Generic.List<PreviewSkillTable> previewSkill
	{
		get
		{
			// Each read calls into Lua again and builds a new list, so repeated reads repeat the
			// Lua call. A missing table gives an empty list.
			this._previewSkill = new System.Collections.Generic.List<PreviewSkillTable>();
			SLua.LuaTable luaTable = this.previewSkillData;
			if ((SLua.LuaVar)luaTable == (SLua.LuaVar)null)
			{
				return this._previewSkill;
			}
			foreach (SLua.LuaTable.TablePair tablePair in luaTable)
			{
				PreviewSkillTable previewSkillTable = new PreviewSkillTable(tablePair.value as SLua.LuaTable);
				this._previewSkill.Add(previewSkillTable);
			}
			return this._previewSkill;
		}
	}
}
