/// <summary>
/// Shows a floating text message by passing null, str, a null int array, delay and fontSize to the
/// Lua function MsgManager.FloatMsgTableParam. The function handle is cached until Dispose.
/// </summary>
public class MsgManager : SingletonO<MsgManager>
{
	private SLua.LuaFunction _floatMsgTableParamFunc;

	public MsgManager()
	{
	}

	private SLua.LuaFunction FloatMsgTableParamFunc
	{
		get
		{
			if ((SLua.LuaVar)this._floatMsgTableParamFunc == (SLua.LuaVar)null)
			{
				this._floatMsgTableParamFunc = SingletonO<MyLuaSrv>.Instance.GetFunction("MsgManager.FloatMsgTableParam");
			}
			return this._floatMsgTableParamFunc;
		}
	}

	public void Dispose()
	{
		this._floatMsgTableParamFunc = (SLua.LuaFunction)null;
	}

	public void showMsg(string str, float delay = 0f, int fontSize = 0)
	{
		this.FloatMsgTableParamFunc.call(null, str, (int[]) null, delay, fontSize);
	}
}
