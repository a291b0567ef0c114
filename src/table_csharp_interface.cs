/// <summary>
/// Contract for types loading themselves from an SLua table, returning an unsigned value.
/// </summary>
public interface table_csharp_interface
{
    uint Load(SLua.LuaTable table);
}
