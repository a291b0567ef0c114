/// <summary>
/// Reads the current player's charid, name, profession and zoneid from the table returned by the
/// Lua function BridgingClass.GetPlayerData. The function handle is cached until Dispose. Each
/// property falls back to 0 or an empty string when the table, the key or the value is missing.
/// </summary>
public class UserData : SingletonO<UserData>
{
	private SLua.LuaFunction _userDataFunc;

	public UserData()
	{
	}

	public SLua.LuaFunction userDataFunc
	{
		get
		{
			if ((SLua.LuaVar)this._userDataFunc == (SLua.LuaVar)null)
			{
				this._userDataFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetPlayerData");
			}
			return this._userDataFunc;
		}
	}

	public void Dispose()
	{
		this._userDataFunc = (SLua.LuaFunction)null;
	}

	private SLua.LuaTable userData
	{
		get
		{
			if ((SLua.LuaVar)this.userDataFunc == (SLua.LuaVar)null)
			{
				return (SLua.LuaTable)null;
			}
			object obj = this.userDataFunc.call();
			if (obj != null)
			{
				return obj as SLua.LuaTable;
			}
			return (SLua.LuaTable)null;
		}
	}

	public ulong curCharid
	{
		get
		{
			// Every reference to userData calls Lua again, so one read of this property can run
			// the function up to three times.
			if ((SLua.LuaVar)this.userData == (SLua.LuaVar)null)
			{
				return 0UL;
			}
			if (this.userData["charid"] == null)
			{
				return 0UL;
			}
			string str = this.userData["charid"].ToString();
			if (str.Length <= 0)
			{
				return 0UL;
			}
			// The text is parsed as a signed long and then cast, so a negative value wraps to a
			// large ulong and text that is not numeric throws.
			return (ulong)long.Parse(str);
		}
	}

	public string curCharName
	{
		get
		{
			if ((SLua.LuaVar)this.userData == (SLua.LuaVar)null)
			{
				return string.Empty;
			}
			if (this.userData["name"] == null)
			{
				return string.Empty;
			}
			return this.userData["name"].ToString();
		}
	}

	public ulong curProfess
	{
		get
		{
			if ((SLua.LuaVar)this.userData == (SLua.LuaVar)null)
			{
				return 0UL;
			}
			if (this.userData["profession"] == null)
			{
				return 0UL;
			}
			string str = this.userData["profession"].ToString();
			if (str.Length <= 0)
			{
				return 0UL;
			}
			return (ulong)long.Parse(str);
		}
	}

	public ulong curZoneid
	{
		get
		{
			if ((SLua.LuaVar)this.userData == (SLua.LuaVar)null)
			{
				return 0UL;
			}
			if (this.userData["zoneid"] == null)
			{
				return 0UL;
			}
			string str = this.userData["zoneid"].ToString();
			if (str == string.Empty)
			{
				return 0UL;
			}
			return (ulong)long.Parse(str);
		}
	}
}
