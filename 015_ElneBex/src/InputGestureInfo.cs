/*
 * Holds one shortcut, either a key or a mouse action plus modifiers, and turns it into the WPF
 * objects that bind it to a command. The constructor chosen sets the mouse flag, and every later
 * member reads that flag to decide whether the key or the mouse action counts. The shortcut can
 * also be matched against a Windows Forms key event.
 */
using ArosCommon;
using CaltabexCommonWpf.BaseViewModel;
using CaltabexCommonWpf.Converters;
using System.Windows.Forms;
using System.Windows.Input;

namespace ElneBex
{
    /// <summary>
    /// create binding
    /// </summary>
    public class InputGestureInfo:SimpleVM
    {
        /// <summary>
        /// A keyboard shortcut leaves MouseAction at its default value.
        /// </summary>
        public InputGestureInfo(Key key, ModifierKeys modifiers, string inputGestureText = null)
        {
            this.KeyboradKey = key;
            this.ModifierKeys = modifiers;
            this.IsMouse = false;
            this.InputGestureText = inputGestureText;
        }
        public InputGestureInfo(MouseAction mouseAction, ModifierKeys modifiers, string inputGestureText = null)
        {
            this.MouseAction = mouseAction;
            this.ModifierKeys = modifiers;
            this.IsMouse = true;
            this.InputGestureText = inputGestureText;
        }
        bool IsMouse
        {
            get { return _IsMouse; }
            set { _IsMouse = value; }
        }
        bool _IsMouse = true;
        public MouseAction MouseAction { get; private set; }
        public Key KeyboradKey { get; private set; }
        public ModifierKeys ModifierKeys { get; private set; }
        public string InputGestureText { get; private set; } 
        
        /// <summary>
        /// Both bindings are built from the action or key and the modifiers alone; a mouse gesture
        /// has no display text.
        /// </summary>
        public InputBinding CreateInputBinding(ICommand command)
        {
            if(_IsMouse)
            {
                return new MouseBinding(command, new MouseGesture(MouseAction,ModifierKeys));
            }
            return new KeyBinding(command, KeyboradKey, ModifierKeys);
        }
        public InputGesture ToInputGesture
        {
            get
            {
                if (_IsMouse)
                {
                    return new MouseGesture(MouseAction, ModifierKeys);
                }
                // Menus show this text beside the command, so it is the shortcut ("Ctrl+N"), not
                // the description.
                return new KeyGesture(KeyboradKey, ModifierKeys, AutoCreate);
            }
        }
        /// <summary>
        /// Builds text as the converted modifiers, a plus sign, then the key's converted name or
        /// the mouse action's enum name, using converters looked up by name in ViewModelFactory.
        /// </summary>
        string AutoCreate
        { get {
                var text = "";
                if (this.ModifierKeys != System.Windows.Input.ModifierKeys.None)
                    text += ((ComboConvertor)ViewModelFactory.GetInfoByName("ModifierKey").ConditionObject)
                        .ConvertTo(ModifierKeys) + "+";
                if (IsMouse)
                    text += MouseAction.ToString();
                else
                    text += ((ComboConvertor)ViewModelFactory.GetInfoByName("System.Windows.Input.Key").ConditionObject)
                        .ConvertTo(KeyboradKey);

                return text;
            } }
        /// <summary>
        /// Maps Control, Shift and Alt onto Windows Forms flags and requires an exact match, so for
        /// Control+S a press of Control+Shift+S fails. The key is compared through its virtual-key
        /// code.
        /// </summary>
        public bool IsMatches(System.Windows.Forms.KeyEventArgs e)
        {
            var modifiers = Keys.None;
            if ((this.ModifierKeys & System.Windows.Input.ModifierKeys.Control) != 0)
                modifiers |= Keys.Control;
            if ((this.ModifierKeys & System.Windows.Input.ModifierKeys.Shift) != 0)
                modifiers |= Keys.Shift;
            if ((this.ModifierKeys & System.Windows.Input.ModifierKeys.Alt) != 0)
                modifiers |= Keys.Alt;
            if (e.Modifiers == modifiers)
            {
                return e.KeyCode == (Keys)KeyInterop.VirtualKeyFromKey(KeyboradKey);
            }
            return false;
        }
        public override string ToString()
        {
            // Returns null when no text was given to the constructor.
            return InputGestureText; 
        }
    }
}
