// Stand-in for Unity UI (UnityEngine.UI): Graphic, Image, Text, Selectable, Button, Slider.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        [SerializeField] private float m_FillAmount = 1f;
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = System.Math.Clamp(value, 0f, 1f); }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        [System.Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        [SerializeField] private float m_MinValue, m_MaxValue = 1f, m_Value;
        /// <summary>
        /// Setting value here only clamps it, while Unity's Slider also fires onValueChanged, which
        /// this stub lacks.
        /// </summary>
        public float value { get => m_Value; set => m_Value = System.Math.Clamp(value, m_MinValue, m_MaxValue); }
    }
}
