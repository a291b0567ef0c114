-- Floating messages; C# MsgManager.showMsg calls FloatMsgTableParam.
MsgManager = {}

function MsgManager.FloatMsgTableParam(param, text, args, delay, fontSize)
    DebugLog.Log("MsgManager.FloatMsgTableParam(" .. tostring(text) .. ", " .. tostring(delay) .. ", " .. tostring(fontSize) .. ")")
end
