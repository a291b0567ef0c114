using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ProtoBuf;

/// <summary>
/// The command side: a received message is [id1][id2][protobuf]. The ids name its Cmd class by the
/// defaults of the class's cmd and param, and each public method of a handler owner that takes
/// that class as its one parameter is called with the message.
/// </summary>
public partial class CEventMgr
{
    /// <summary>
    /// The objects whose handlers are called, in this order; each is looked up again per message.
    /// </summary>
    public static readonly List<Func<object>> CommondHandlerOwners = new List<Func<object>>
    {
        () => SingletonO<RalveRix.NetDelayCount>.Instance,
        () => SingletonO<CharManager>.Instance,
        () => MatchSys.Instance,
    };

    /// <summary>
    /// Called with each live scene message (id1 2) after its handlers; replayed ones are not recorded
    /// again. ReplaySys records all but the scene state switches: a replay would hand those to
    /// MatchSys as live ones, and a replayed MOVIE starts or ends a close-up replay.
    /// </summary>
    public static readonly List<Action<byte[]>> SceneMsgRecorders = new List<Action<byte[]>>
    {
        msg => { if (msg[1] != (byte)Cmd.SceneUserParam.SWITCH_SCENE_STATE) ReplaySys.Instance.addReplaySceneMsg(msg); },
    };

    private static Dictionary<int, Type> mCmdTypes;
    private readonly Dictionary<KeyValuePair<Type, Type>, MethodInfo[]> mCmdHandlers = new Dictionary<KeyValuePair<Type, Type>, MethodInfo[]>();

    /// <summary>
    /// Dispatches a message again, e.g. from a replay: it is not recorded.
    /// </summary>
    public void HandleCommond(byte[] msg)
    {
        HandleCommond(msg, false);
    }

    public void HandleCommond(byte[] msg, bool live)
    {
        if (msg == null || msg.Length < 2)
            return;
        Type type;
        if (GetCmdTypes().TryGetValue(msg[0] << 8 | msg[1], out type))
        {
            object[] args = { Serializer.NonGeneric.Deserialize(type, new MemoryStream(msg, 2, msg.Length - 2)) };
            Func<object>[] owners = CommondHandlerOwners.ToArray();
            for (int i = 0; i < owners.Length; i++)
            {
                object owner = owners[i]();
                if (owner == null)
                    continue;
                MethodInfo[] handlers = GetHandlers(owner.GetType(), type);
                for (int j = 0; j < handlers.Length; j++)
                    handlers[j].Invoke(owner, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
        if (live && msg[0] == (byte)Cmd.Command.SCENE_USER_PROTOCMD)
        {
            for (int i = 0; i < SceneMsgRecorders.Count; i++)
                SceneMsgRecorders[i](msg);
        }
    }

    private static Dictionary<int, Type> GetCmdTypes()
    {
        if (mCmdTypes != null)
            return mCmdTypes;
        Dictionary<int, Type> types = new Dictionary<int, Type>();
        foreach (Type t in typeof(Cmd.Command).Assembly.GetTypes())
        {
            PropertyInfo cmd = t.GetProperty("cmd");
            PropertyInfo param = t.GetProperty("param");
            if (t.Namespace != "Cmd" || t.IsAbstract || cmd == null || param == null || t.GetConstructor(Type.EmptyTypes) == null)
                continue;
            object instance = Activator.CreateInstance(t);
            types[Convert.ToInt32(cmd.GetValue(instance)) << 8 | Convert.ToInt32(param.GetValue(instance))] = t;
        }
        mCmdTypes = types;
        return types;
    }

    private MethodInfo[] GetHandlers(Type ownerType, Type cmdType)
    {
        KeyValuePair<Type, Type> key = new KeyValuePair<Type, Type>(ownerType, cmdType);
        MethodInfo[] handlers;
        if (!mCmdHandlers.TryGetValue(key, out handlers))
        {
            handlers = Array.FindAll(ownerType.GetMethods(BindingFlags.Public | BindingFlags.Instance), m =>
            {
                ParameterInfo[] ps = m.GetParameters();
                return ps.Length == 1 && ps[0].ParameterType == cmdType;
            });
            mCmdHandlers.Add(key, handlers);
        }
        return handlers;
    }
}
