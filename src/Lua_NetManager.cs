/*
 * Exposes NetManager's static network operations to Lua scripts through SLua. Each wrapper reads
 * its arguments from the Lua stack by position, forwards them to one NetManager call, then pushes
 * true followed by any result, and returns the number of values it pushed. An exception raised
 * while checking arguments or during the call is caught and passed to error rather than escaping
 * into Lua. reg puts the ten static wrappers into the NetManager type table and attaches the
 * constructor through the type metatable.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NetManager : LuaObject {
    /// <summary>
    /// Called when Lua constructs a NetManager; it returns two values, the true flag and the new
    /// instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            NetManager manager = new NetManager();
            // The leading true comes before the real result, so the returned count is one more
            // than the number of results.
            pushValue(l, true);
            pushValue(l, manager);
            return 2;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// 重新连接服务器
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ReconnectedServer_s(IntPtr l) {
        try {
            NetManager.ReconnectedServer();
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// 连接游戏服务器
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameConn_s(IntPtr l) {
        try {
            string host;
            // Stack positions start at 1, and there is no self argument because these are static
            // calls. A host that is not a string or a port that is not an int makes checkType
            // throw, which the catch below turns into a Lua error.
            checkType(l, 1, out host);
            int port;
            checkType(l, 2, out port);
            ConnectCallBack callback;
            // The Lua function in slot 3 is converted into a ConnectCallBack delegate that
            // NetManager can call later.
            LuaDelegation.checkDelegate(l, 3, out callback);
            NetManager.GameConn(host, port, callback);
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// 游戏服务器断开连接
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameDisConnect_s(IntPtr l) {
        try {
            Action exit;
            // The exit handler is taken from slot 1, because this call has no other arguments.
            LuaDelegation.checkDelegate(l, 1, out exit);
            NetManager.GameDisConnect(exit);
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// 关闭网络
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CloseNetConnect_s(IntPtr l) {
        try {
            NetManager.CloseNetConnect();
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ResetServerHeart_s(IntPtr l) {
        try {
            NetManager.ResetServerHeart();
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameClose_s(IntPtr l) {
        try {
            NetManager.GameClose();
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// 登陆前连接游戏服务器
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameServerConn_s(IntPtr l) {
        try {
            string host;
            checkType(l, 1, out host);
            int port;
            checkType(l, 2, out port);
            ConnectCallBack callback;
            // Takes the same three arguments in the same order as GameConn_s, but forwards them to
            // GameServerConn.
            LuaDelegation.checkDelegate(l, 3, out callback);
            NetManager.GameServerConn(host, port, callback);
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// 设置收到协议执行的函数
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameSetUpdate_s(IntPtr l) {
        try {
            Action onUpdate;
            // The Lua function given here is wrapped as an Action and handed to NetManager.
            LuaDelegation.checkDelegate(l, 1, out onUpdate);
            NetManager.GameSetUpdate(onUpdate);
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameSend_s(IntPtr l) {
        try {
            uint head;
            // head and regId are read as unsigned ints from slots 1 and 2, ahead of the payload.
            checkType(l, 1, out head);
            uint regId;
            checkType(l, 2, out regId);
            byte[] buffer;
            // The payload in slot 3 must be convertible to a byte array, or checkArray throws.
            checkArray<byte>(l, 3, out buffer);
            NetManager.GameSend(head, regId, buffer);
            pushValue(l, true);
            return 1;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameIsReceiving_s(IntPtr l) {
        try {
            bool receiving = NetManager.GameIsReceiving();
            pushValue(l, true);
            // The receiving state comes second, after the true flag, so a Lua caller reads two
            // return values.
            pushValue(l, receiving);
            return 2;
        } catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Must be called with the Lua state that scripts will use. addMember runs after getTypeTable
    /// has opened the NetManager table, so each wrapper is placed in that table.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l, "NetManager");
        addMember(l, ReconnectedServer_s);
        addMember(l, GameConn_s);
        addMember(l, GameDisConnect_s);
        addMember(l, CloseNetConnect_s);
        addMember(l, ResetServerHeart_s);
        addMember(l, GameClose_s);
        addMember(l, GameServerConn_s);
        addMember(l, GameSetUpdate_s);
        addMember(l, GameSend_s);
        addMember(l, GameIsReceiving_s);
        // Finishes the registration by linking the constructor and the CLR type NetManager to the
        // table filled in above.
        createTypeMetatable(l, constructor, typeof(NetManager));
    }
}
