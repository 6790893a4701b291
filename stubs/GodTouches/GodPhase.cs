// Stand-in for GodTouches' GodPhase: TouchPhase's numeric values, plus None.
namespace GodTouches
{
    public enum GodPhase
    {
        None = -1,
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
    }
}
