/*
 * Contract for a component with init, update, clear, reset and parameter-loading steps.
 */
namespace FSCamera
{
    public interface IFSComponent
    {
        void Init();
        bool Update();
        void Clear();
        void Reset();
        void LoadParam();
    };
}
