-- The functions the C# side calls through MyLuaSrv.GetFunction("BridgingClass.*"): getters hand
-- it the player's, the room's and the tables' data; the UI calls log what they were asked to show.
BridgingClass = {}

local player = { charid = 10001, name = "Player", profession = 1, zoneid = 1 }

local function role(charid, name, roleid, model, modelScale)
    return { charid = charid, name = name, roleid = roleid, skin_tone = 1, model = model, faceid = 1,
             modelScale = modelScale, modelHeight = 200, profession = 1, level = 1, partList = { 1 } }
end

local room = {
    host_team_user = { role(10001, "Player", 1, 1, 1.0), role(10002, "Mate", 2, 2, 0.95) },
    guest_team_user = { role(20001, "Rival", 1, 1, 1.0) },
}

function BridgingClass.GetLuaTable(name)
    local rows = Lua_Table[name] or {}
    return { #rows, rows }
end

function BridgingClass.GetPlayerData() return player end
function BridgingClass.GetTeamID() return { teamid = 1 } end
function BridgingClass.GetOBViewIndex() return 0 end
function BridgingClass.GetRoomData() return room end
function BridgingClass.GetCurrentScenceName() return "courtSimple" end
function BridgingClass.GetHallRoleSex() return 1 end
function BridgingClass.GetEquipSkillsTable() return { { 10005 }, {} } end
function BridgingClass.GetTeachCoachSkill() return { { id = 101, skillNum = 5 }, { id = 134, skillNum = 5 } } end
function BridgingClass.GetPreviewSkill() return { { preSkillId = 1, preSkillName = "Shoot" } } end
function BridgingClass.GetMVPCharID() return player.charid end
function BridgingClass.ShowThumbUPCharacter() return { 10001, 10002, 20001 } end

local function show(name)
    BridgingClass[name] = function(...)
        local args = table.pack(...)
        for i = 1, args.n do
            args[i] = tostring(args[i])
        end
        DebugLog.Log("BridgingClass." .. name .. "(" .. table.concat(args, ", ", 1, args.n) .. ")")
    end
end

for _, name in ipairs({ "ShowLoginUI", "ReceiveLoadingEnd", "CheckVerisonTips", "UpdateOBProgress", "ShowNextStep",
    "ShowJoystickIconDir", "UpdateTrainStep", "UpdateStepFunc", "ResetGuide", "ShowTrainSkillOver", "SetGameObjActive",
    "OpenThumbUP", "ShowMVP", "ShowLomoEffect", "ShowFlashEffect", "TeamGameLoadingClose", "OpenMatchOverPanel",
    "ShowQuitTip", "SetInvisibleBallPos", "UpdateSkillItem" }) do
    show(name)
end
