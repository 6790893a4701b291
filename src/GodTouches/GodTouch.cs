/*
 * Gives one reading of the primary pointer as a GodPhase, a position and a per-frame delta. It
 * uses the left mouse button on any platform other than Android and iOS, and the first touch on
 * those two.
 */
using UnityEngine;

namespace GodTouches
{
    public static class GodTouch
    {
        static readonly bool IsAndroid = Application.platform == RuntimePlatform.Android;
        static readonly bool IsIOS = Application.platform == RuntimePlatform.IPhonePlayer;
        static readonly bool IsEditor = (!IsAndroid && !IsIOS);

        /// <summary>
        /// Last mouse position, reset on button down and advanced by each GetDeltaPosition call.
        /// </summary>
        static Vector3 prebPosition;

        public static GodPhase GetPhase()
        {
            if (IsEditor)
            {
                // The checks run in this order, so the button-down frame reports Began rather than
                // Moved.
                if (Input.GetMouseButtonDown(0))
                {
                    prebPosition = Input.mousePosition;

                    return GodPhase.Began;
                }

                else if (Input.GetMouseButton(0))
                    return GodPhase.Moved;

                else if (Input.GetMouseButtonUp(0))
                    return GodPhase.Ended;
            }
            else
            {
                if (Input.touchCount > 0)
                {
                    // The cast keeps TouchPhase's numeric value, so GodPhase members must line up
                    // with it.
                    return (GodPhase)Input.GetTouch(0).phase;
                }
            }

            return GodPhase.None;
        }

        public static Vector3 GetPosition()
        {
            if (IsEditor)
            {
                if (GetPhase() != GodPhase.None)
                {
                    return Input.mousePosition;
                }
            }
            else
            {
                if (Input.touchCount > 0)
                {
                    return Input.GetTouch(0).position;
                }
            }

            return Vector3.zero;
        }

        public static Vector3 GetDeltaPosition()
        {
            if (IsEditor)
            {
                if (GetPhase() != GodPhase.None)
                {
                    Vector3 newPosition = Input.mousePosition;
                    // For example, a stored (100, 100) and a mouse at (110, 95) give (10, -5).
                    // Because the call updates the stored position, a second call in the same
                    // frame returns zero.
                    Vector3 delta = newPosition - prebPosition;
                    prebPosition = newPosition;

                    return delta;
                }
            }
            else
            {
                if (Input.touchCount > 0)
                {
                    return Input.GetTouch(0).deltaPosition;
                }
            }

            return Vector3.zero;
        }
    }
}
