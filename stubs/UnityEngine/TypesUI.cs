// Part of the Unity engine stand-in: uGUI (UnityEngine.UI) and its event types (UnityEngine.EventSystems),
// only the members the game's scripts use. Nothing is drawn; the components keep what the scripts set.
// Button presses come from the start, which calls the onClick target methods itself.
using System;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class EventTrigger : MonoBehaviour
    {
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public abstract class AbstractEventData
    {
    }

    public class BaseEventData : AbstractEventData
    {
        public BaseEventData() { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData() { }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Selectable : UIBehaviour
    {
        Image m_Image;

        public bool interactable { get; set; } = true;

        // the target graphic: the one set, else the Image on the same object (as a scene sets it up)
        public Image image
        {
            get { return m_Image != null ? m_Image : GetComponent<Image>(); }
            set { m_Image = value; }
        }
    }

    public class Button : Selectable
    {
    }

    public class Toggle : Selectable
    {
    }

    public class Scrollbar : Selectable
    {
        float m_Value;

        public float value { get { return m_Value; } set { m_Value = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class InputField : Selectable
    {
        string m_Text = "";

        // the Text that shows what is typed
        public Text textComponent { get; set; }

        // the handler the scene wires to the end of an edit (Unity's onEndEdit); the start calls it once the text is typed
        public System.Action<string> onEndEdit;

        public string text
        {
            get { return m_Text; }
            set { m_Text = value; if (textComponent != null) textComponent.text = m_Text; }
        }
    }

    public class ScrollRect : UIBehaviour
    {
    }

    public abstract class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        Sprite m_Override;

        public Sprite sprite { get; set; }

        // reads back the sprite shown: the override if set, else sprite
        public Sprite overrideSprite
        {
            get { return m_Override != null ? m_Override : sprite; }
            set { m_Override = value; }
        }

        float m_Fill = 1f;

        public float fillAmount { get { return m_Fill; } set { m_Fill = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public TextAnchor alignment { get; set; }
    }
}
