/// <summary>
/// Fetches coach skill rows from the Lua function BridgingClass.GetTeachCoachSkill and turns each
/// row into a CoachTable holding id and skillNum. The function handle is looked up once and cached.
/// Dispose drops it, so the next use looks it up again.
/// </summary>
public class CoachTable
{
  public int id;
  public float skillNum;

	public CoachTable(SLua.LuaTable Table)
	{
		if (Table["id"] != null)
			this.id = int.Parse(Table["id"].ToString());
		if (Table["skillNum"] == null)
			return;

		this.skillNum = float.Parse(Table["skillNum"].ToString());
	}
}

public class CoachData : SingletonO<CoachData>
{
	private System.Collections.Generic.List<CoachTable> _coachSkill;
	private SLua.LuaFunction _GetCoachSkillFunc;

	public CoachData()
	{
	}

	public SLua.LuaFunction GetCoachSkillFunc
	{
		get
		{
			if ((SLua.LuaVar)this._GetCoachSkillFunc == (SLua.LuaVar)null)
			{
				this._GetCoachSkillFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetTeachCoachSkill");
			}
			return this._GetCoachSkillFunc;
		}
	}

	public void Dispose()
	{
		this._GetCoachSkillFunc = (SLua.LuaFunction)null;
	}

	private SLua.LuaTable coachSkillData
	{
		get
		{
			if ((SLua.LuaVar)this.GetCoachSkillFunc == (SLua.LuaVar)null)
			{
				return (SLua.LuaTable)null;
			}
			// Returns null when the handle is missing, or when the call yields nothing or a value
			// that is not a table.
			object obj = this.GetCoachSkillFunc.call();
			if (obj != null)
			{
				return obj as SLua.LuaTable;
			}
			return (SLua.LuaTable)null;
		}
	}

	public System.Collections.Generic.List<CoachTable> coachSkill
	{
		get
		{
			// Each read calls into Lua again and builds a new list, so repeated reads repeat the
			// Lua call. A missing table gives an empty list.
			this._coachSkill = new System.Collections.Generic.List<CoachTable>();
			SLua.LuaTable luaTable = this.coachSkillData;
			if ((SLua.LuaVar)luaTable == (SLua.LuaVar)null)
			{
				return this._coachSkill;
			}
			foreach (SLua.LuaTable.TablePair tablePair in luaTable)
			{
				CoachTable coachTable = new CoachTable(tablePair.value as SLua.LuaTable);
				this._coachSkill.Add(coachTable);
			}
			return this._coachSkill;
		}
	}
}
