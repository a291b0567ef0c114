/// <summary>
/// Reads equipped skill ids from the Lua function BridgingClass.GetEquipSkillsTable. Entry 1 of the
/// result feeds NormalSkill and entry 2 feeds FancySkill, each as a list of uint. Handles for that
/// function and for UpdateSkillItem are fetched on first use and cached until Dispose.
/// </summary>
public class SkillData : SingletonO<SkillData>
{
	private System.Collections.Generic.List<uint> _normalSkill;
	private System.Collections.Generic.List<uint> _fancySkill;
	private SLua.LuaFunction _skillPreviewFunc;
	private SLua.LuaFunction _skillDataFunc;

	public SkillData()
	{
	}

	public SLua.LuaFunction SkillPreviewFunc
	{
		get
		{
			if ((SLua.LuaVar)this._skillPreviewFunc == (SLua.LuaVar)null)
			{
				this._skillPreviewFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.UpdateSkillItem");
			}
			return this._skillPreviewFunc;
		}
	}

	public SLua.LuaFunction SkillDataFunc
	{
		get
		{
			if ((SLua.LuaVar)this._skillDataFunc == (SLua.LuaVar)null)
			{
				this._skillDataFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetEquipSkillsTable");
			}
			return this._skillDataFunc;
		}
	}

	private SLua.LuaTable skillData
	{
		get
		{
			if ((SLua.LuaVar)this.SkillDataFunc == (SLua.LuaVar)null)
			{
				return (SLua.LuaTable)null;
			}
			// Returns null when the handle is missing, or when the call yields nothing or a value
			// that is not a table.
			object obj = this.SkillDataFunc.call();
			if (obj != null)
			{
				return obj as SLua.LuaTable;
			}
			return (SLua.LuaTable)null;
		}
	}

	public System.Collections.Generic.List<uint> NormalSkill
	{
		get
		{
			// Each read calls Lua again and builds a new list. A missing result or sub-table gives
			// an empty list.
			this._normalSkill = new System.Collections.Generic.List<uint>();
			SLua.LuaTable luaTable = this.skillData;
			if ((SLua.LuaVar)luaTable != (SLua.LuaVar)null)
			{
				SLua.LuaTable luaTable2 = luaTable[1] as SLua.LuaTable;
				if ((SLua.LuaVar)luaTable2 == (SLua.LuaVar)null)
				{
					return this._normalSkill;
				}
				foreach (SLua.LuaTable.TablePair tablePair in luaTable2)
				{
					// Convert.ToUInt32 rounds fractional numbers to an integer, and throws
					// OverflowException for negative values or values above uint.MaxValue.
					this._normalSkill.Add(System.Convert.ToUInt32(tablePair.value));
				}
			}
			return this._normalSkill;
		}
	}

	public System.Collections.Generic.List<uint> FancySkill
	{
		get
		{
			// Works like NormalSkill, but reads entry 2 of the Lua result.
			this._fancySkill = new System.Collections.Generic.List<uint>();
			SLua.LuaTable luaTable = this.skillData;
			if ((SLua.LuaVar)luaTable != (SLua.LuaVar)null)
			{
				SLua.LuaTable luaTable2 = luaTable[2] as SLua.LuaTable;
				if ((SLua.LuaVar)luaTable2 == (SLua.LuaVar)null)
				{
					return this._fancySkill;
				}
				foreach (SLua.LuaTable.TablePair tablePair in luaTable2)
				{
					this._fancySkill.Add(System.Convert.ToUInt32(tablePair.value));
				}
			}
			return this._fancySkill;
		}
	}

	public void Dispose()
	{
		this._skillPreviewFunc = (SLua.LuaFunction)null;
		this._skillDataFunc = (SLua.LuaFunction)null;
	}
}
