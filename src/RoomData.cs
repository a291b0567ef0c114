/// <summary>
/// Reads the current room from Lua. RoomData caches handles to several BridgingClass functions on
/// first use. hostTeamUser and guestTeamUser call GetRoomData on every read and turn up to three
/// players per side into RoomRoleBaseData, with teamid 1 for host and 2 for guest. GetData
/// separately sets roomid from GetTeamID. Dispose drops all four cached handles so they are looked
/// up afresh.
/// </summary>
public class RoomRoleBaseData
{
	public ulong charid;
	public string name;
	public int profession;
	public int level;
	public int roleid;
	public int skin;
	public int faceid;
	public int model;
	public float modelScale;
	public int modelHeight;
	public int teamid;
	public System.Collections.Generic.List<int> partList;

	/// <summary>
	/// name starts empty and partList starts as an empty list, and a null table or missing charid
	/// returns with those defaults. Past that check, every listed key must exist and parse, or the
	/// constructor throws. teamid is not read here; the team getters set it.
	/// </summary>
	public RoomRoleBaseData(SLua.LuaTable roleData)
	{
		this.name=string.Empty;
		this.partList = new System.Collections.Generic.List<int>();
		if ((SLua.LuaVar)roleData == (SLua.LuaVar)null || roleData["charid"] == null)
		{
			return;
		}
		// charid is parsed as a signed long and then cast, so a negative value wraps to a large
		// ulong.
		this.charid = (ulong)long.Parse(roleData["charid"].ToString());
		this.name = roleData["name"].ToString();
		this.roleid = int.Parse(roleData["roleid"].ToString());
		this.skin = int.Parse(roleData["skin_tone"].ToString());
		this.model = int.Parse(roleData["model"].ToString());
		this.faceid = int.Parse(roleData["faceid"].ToString());
		this.modelScale = float.Parse(roleData["modelScale"].ToString());
		this.modelHeight = int.Parse(roleData["modelHeight"].ToString());
		this.profession = int.Parse(roleData["profession"].ToString());
		this.level = int.Parse(roleData["level"].ToString());
		this.partList = this.ParsePartList(roleData["partList"] as SLua.LuaTable);
	}

	private System.Collections.Generic.List<int> ParsePartList(SLua.LuaTable partList)
	{
		System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
		// Reads Lua indices 1 to 12 and stops at the first nil, so the list holds at most 12
		// entries and anything after a gap is dropped. For example, {5, 7, nil, 9} gives [5, 7].
		for (int index = 1; index < 13; ++index)
		{
			if (partList[index] == null)
			{
				break;
			}
			list.Add(int.Parse(partList[index].ToString()));
		}
		return list;
	}
}

public class RoomData : SingletonO<RoomData>
{
  private RoomRoleBaseData[] _hostTeamUser;
  private RoomRoleBaseData[] _guestTeamUser;

  /// <summary>
  /// -999 marks a roomid that has not been fetched yet. GetData sets -1000 when Lua returns no
  /// table.
  /// </summary>
  public int roomid = -999;
  private SLua.LuaFunction _getTeamid;
  private SLua.LuaFunction _OBViewIndex;
  private SLua.LuaFunction _roomDataFunc;
  private SLua.LuaFunction _roomScenceNameFunc;

	public RoomData()
	{
	}

	public void GetData()
	{
		// The cast throws if Lua returns a value that is not a table.
		SLua.LuaTable luaTable = (SLua.LuaTable)this.getTeamID.call();
		if ((SLua.LuaVar)luaTable != (SLua.LuaVar)null)
			this.roomid = int.Parse(luaTable["teamid"].ToString());
		else
			this.roomid = -1000;
	}

	public SLua.LuaFunction getTeamID
	{
		get
		{
			if ((SLua.LuaVar)this._getTeamid == (SLua.LuaVar)null)
			{
				this._getTeamid = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetTeamID");
			}
			return this._getTeamid;
		}
	}

	public SLua.LuaFunction OBViewIndex
	{
		get
		{
			if ((SLua.LuaVar)this._OBViewIndex == (SLua.LuaVar)null)
			{
				this._OBViewIndex = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetOBViewIndex");
			}
			return this._OBViewIndex;
		}
	}

	public SLua.LuaFunction roomDataFunc
	{
		get
		{
			if ((SLua.LuaVar)this._roomDataFunc == (SLua.LuaVar)null)
			{
				this._roomDataFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetRoomData");
			}
			return this._roomDataFunc;
		}
	}

	public SLua.LuaFunction roomScenceNameFunc
	{
		get
		{
			if ((SLua.LuaVar)this._roomScenceNameFunc == (SLua.LuaVar)null)
			{
				this._roomScenceNameFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetCurrentScenceName");
			}
			return this._roomScenceNameFunc;
		}
	}

	public void Dispose()
	{
		this._getTeamid = (SLua.LuaFunction)null;
		this._OBViewIndex = (SLua.LuaFunction)null;
		this._roomDataFunc = (SLua.LuaFunction)null;
		this._roomScenceNameFunc = (SLua.LuaFunction)null;
	}

	private SLua.LuaTable roomData
	{
		get
		{
			if ((SLua.LuaVar)this.roomDataFunc == (SLua.LuaVar)null)
			{
				return (SLua.LuaTable)null;
			}
			object obj = this.roomDataFunc.call();
			if (obj != null)
			{
				return obj as SLua.LuaTable;
			}
			return (SLua.LuaTable)null;
		}
	}

	public RoomRoleBaseData[] hostTeamUser
	{
		get
		{
			// A fresh three-slot array is built on each read. roomData is read twice here, so the
			// Lua function runs twice. Slot i-1 takes Lua entry i when that entry has a charid
			// other than "0", so {A, {charid=0}, C} gives [A, null, C]. Entries past the third are
			// ignored, and a missing host_team_user gives all nulls.
			this._hostTeamUser = new RoomRoleBaseData[3];
			if ((SLua.LuaVar)this.roomData != (SLua.LuaVar)null)
			{
				SLua.LuaTable luaTable = this.roomData["host_team_user"] as SLua.LuaTable;
				if ((SLua.LuaVar)luaTable == (SLua.LuaVar)null)
				{
					return this._hostTeamUser;
				}
				for (int index = 1; index <= this._hostTeamUser.Length; ++index)
				{
					SLua.LuaTable roleData = luaTable[index] as SLua.LuaTable;
					if ((SLua.LuaVar)roleData != (SLua.LuaVar)null && roleData["charid"] != null && roleData["charid"].ToString() != "0")
					{
						RoomRoleBaseData roomRoleBaseData = new RoomRoleBaseData(roleData);
						roomRoleBaseData.teamid = 1;
						this._hostTeamUser[index - 1] = roomRoleBaseData;
					}
				}
			}
			return this._hostTeamUser;
		}
	}

	public RoomRoleBaseData[] guestTeamUser
	{
		get
		{
			// Works like hostTeamUser, but reads guest_team_user and sets teamid 2.
			this._guestTeamUser = new RoomRoleBaseData[3];
      if ((SLua.LuaVar) this.roomData != (SLua.LuaVar) null)
      {
        SLua.LuaTable luaTable = this.roomData["guest_team_user"] as SLua.LuaTable;
        if ((SLua.LuaVar) luaTable == (SLua.LuaVar) null)
          return this._guestTeamUser;
        for (int index = 1; index <= this._guestTeamUser.Length; ++index)
        {
          SLua.LuaTable roleData = luaTable[index] as SLua.LuaTable;
          if ((SLua.LuaVar) roleData != (SLua.LuaVar) null && roleData["charid"] != null && roleData["charid"].ToString() != "0")
          {
            RoomRoleBaseData roomRoleBaseData = new RoomRoleBaseData(roleData);
            roomRoleBaseData.teamid = 2;
            this._guestTeamUser[index - 1] = roomRoleBaseData;
          }
        }
      }
      return this._guestTeamUser;
		}
	}
}
