/*
 * Single-line text box on tk2d UI. Clicking selectionBtn selects it: keyboard input is then read
 * each frame through tk2dUIManager.OnInputUpdate, and outside the desktop editors an on-screen
 * keyboard opens and is polled by a coroutine. Every change goes through the Text setter, which
 * filters characters, truncates, masks passwords and swaps between input label and placeholder. A
 * press on any other UI item, or the keyboard closing, deselects the box. isSelected,
 * listenForKeyboardText and isDisplayTextShown keep subscriptions and visibility from being
 * applied twice.
 */
using System;
using UnityEngine;

[AddComponentMenu("Belnotor/UI/TKTMProTextInput")]
[ExecuteInEditMode]
public class PGTKUITextInput : MonoBehaviour 
{
	public event Action OnDoneButtonPressed;

	public bool LimitChars = true;
	public int MaxLength = 30;


	public bool ExtendedChars;
    public string SendMessageOnTextChangeMethodName = String.Empty;

	/// <summary>
	/// Allowed characters when LimitChars is on; Replace adds ;,.: when ExtendedChars is set.
	/// </summary>
	private string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789, -_";


	[SerializeField]
	public float fieldLength = 1.0f;
	/// <summary>
	/// Length the Text setter cuts to; MaxLength is read only by CheckChar.
	/// </summary>
	public int maxCharacterLength = 30; // for touch screens

	public bool ShowTouchInput;
	
    public GameObject ClearButton;

    public tk2dUIItem selectionBtn;
    public TextMesh inputLabel;
    public TextMesh emptyDisplayLabel;

    public GameObject unSelectedStateGO;
    public GameObject selectedStateGO;
    public GameObject cursor;

    public string emptyDisplayText;
    public bool isPasswordField;
    public string passwordChar = "*";

    /// <summary>
    /// Holds the filtered text; set it through Text so filtering, truncation and display refresh
    /// run.
    /// </summary>
    private string text = String.Empty; // should be used to read or set the value of the textbox



    [HideInInspector][SerializeField]
	private tk2dUILayout layoutItem;
    public tk2dUILayout LayoutItem
	{
		get { return layoutItem; }
		set 
		{
			// Moves the OnReshape subscription from the old layout to the new one, so only the
			// current layout calls LayoutReshaped.
			if (layoutItem != value)
			{
				if (layoutItem != null) 
				{
					layoutItem.OnReshape -= LayoutReshaped;
				}
				
				layoutItem = value;
				
				if (layoutItem != null) 
				{
					layoutItem.OnReshape += LayoutReshaped;
				}
			}
		}
	}

    /// <summary>
    /// Reads null and ignores writes when there is no selectionBtn.
    /// </summary>
    public GameObject SendMessageTarget
    {
        get
        {
            if (selectionBtn != null)
            {
                return selectionBtn.sendMessageTarget;
            }
                return null;

        }
        set
        {
            if (selectionBtn != null && selectionBtn.sendMessageTarget != value)
            {
                selectionBtn.sendMessageTarget = value;
            }
        }
    }


    // If the input box is selected
    private bool isSelected;
    public bool IsFocus { get { return isSelected; } }

    // Was the Start method called?
    private bool wasStartedCalled = false;

    // Have we attached to the OnAnyPress event?
    private bool wasOnAnyPressEventAttached = false;

    // Handle to the touch screen keyboard support for touch platforms
    private TouchScreenKeyboard keyboard;

    // Is the keyboard listening for input?
    private bool listenForKeyboardText = false;

    /// <summary>
    /// Raised only from ListenForKeyboardTextUpdate, after Text has been set.
    /// </summary>
    public Action<PGTKUITextInput> OnTextChange;

    // Are we displaying the text which shows when the box is empty?
    private bool isDisplayTextShown = false;

    // The current text of the input
    public string Text
    {
        get { return text; }
        set
        {
            // Compares the raw value, so setting the same text again does nothing. With LimitChars
            // on and maxCharacterLength 30, "a!b" becomes "ab" and a 35-character value keeps its
            // first 30.
            if (text != value)
            {
                text = value;
                if (LimitChars)
                    text = Replace(text);
                
                if (text.Length > maxCharacterLength)
                {
                    text = text.Substring(0, maxCharacterLength);  // Remove additional characters
                }
                FormatTextForDisplay(text);

                if (isSelected)
                {
                    SetCursorPosition();
                }
            }
        }
    }

		
	void Awake()
	{
		// ExecuteInEditMode makes this run in the editor too, so the unselected look and
		// placeholder show from the start.
		SetState();
		ShowDisplayText();
	}

    void Start()
    {
        wasStartedCalled = true;
        // Instance__NoCreate avoids creating a UI manager; the flag is set even when none exists,
        // so OnEnable will not retry until OnDisable clears it.
        if (tk2dUIManager.Instance__NoCreate != null)
        {
            tk2dUIManager.Instance.OnAnyPress += AnyPress;
        }
        wasOnAnyPressEventAttached = true;
	}
	
    void OnEnable()
    {
        // Before Start has run, subscribing is left to Start; later re-enables subscribe again
        // after OnDisable cleared the flag.
        if (wasStartedCalled && !wasOnAnyPressEventAttached)
        {
            if (tk2dUIManager.Instance__NoCreate != null)
            {
                tk2dUIManager.Instance.OnAnyPress += AnyPress;
            }
        }
		
		if (layoutItem != null)
		{
			layoutItem.OnReshape += LayoutReshaped;
		}
		
		
		// selectionBtn must be assigned, here and in OnDisable, or these lines throw.
		selectionBtn.OnClick += InputSelected;
    }

    void OnDisable()
    {
        if (tk2dUIManager.Instance__NoCreate != null)
        {
            tk2dUIManager.Instance.OnAnyPress -= AnyPress;
            if (listenForKeyboardText)
            {
                tk2dUIManager.Instance.OnInputUpdate -= ListenForKeyboardTextUpdate;
            }
        }
        wasOnAnyPressEventAttached = false;
		
		selectionBtn.OnClick -= InputSelected;

        // Cleared so the next InputSelected subscribes the per-frame handler again.
        listenForKeyboardText = false;
		
		if (layoutItem != null)
		{
			layoutItem.OnReshape -= LayoutReshaped;
		}
    }
	
    public void SetFocus()
    {
        SetFocus(true);
    }
	
    public void SetFocus(bool focus)
    {
        // Acts only when focus changes; asking for the current state does nothing.
        if (IsFocus == false && focus)
        {
            InputSelected();
        }
        else if (IsFocus && focus == false)
        {
            InputDeselected();
        }
    }
	
    void FormatTextForDisplay(string modifiedText) //what the user sees via inputLabel.text
    {
        if (isPasswordField) //hide the password
        {
            // Masks with the first character of passwordChar, or * when it is empty: "abc" shows
            // as "***".
            int len = modifiedText.Length;
            char passChar = (passwordChar.Length > 0) ? passwordChar[0] : '*';
            modifiedText = String.Empty;
            modifiedText = modifiedText.PadRight(len, passChar); 
        }

        inputLabel.text = modifiedText;

        // The placeholder appears only for empty text while the box is not listening, that is, not
        // selected.
        if (modifiedText.Length == 0 && !listenForKeyboardText)
        {
            ShowDisplayText();
        }
        else
        {
            HideDisplayText();
        }
    }

    void ListenForKeyboardTextUpdate()
	{
	    bool changesMade = false;
	    String modifiedText = text;  //what the user sees via inputLabel.text
	    // Input.inputString holds this frame's typed characters; starting from "ab", a backspace
	    // followed by c and d gives "acd".
	    foreach (char ch in Input.inputString)
	    {
		    if (ch == "\b"[0]) //removing chars if the user hits the backspace key
		    {
			    if (modifiedText.Length > 0)
			    {
				    modifiedText = modifiedText.Substring(0, modifiedText.Length - 1);
				    changesMade = true;
			    }
		    }
		    else if (ch == "\n"[0] || ch == "\r"[0]) //special characters we ignore.
		    {
			    continue;
		    }
		    else
		    {
			    if (ch == "\t"[0]) { continue; } // Tab
			    if (ch == "\x1b"[0]) { continue; } // Esc

			    modifiedText += ch;  //adding new chars
				changesMade = true;
		    }
	    }

	    if (changesMade)
	    {
		    // Goes through the Text setter, so filtering and truncation apply before listeners are
		    // told.
		    Text = modifiedText;

            if (OnTextChange != null)
                OnTextChange(this);

            if (SendMessageTarget != null && SendMessageOnTextChangeMethodName.Length > 0)
		    {
                // RequireReceiver makes Unity log an error when the target has no such method.
                SendMessageTarget.SendMessage(SendMessageOnTextChangeMethodName, this, SendMessageOptions.RequireReceiver);
		    }
	    }
	}
	
    /// <summary>
    /// True only for a character in chars, when LimitChars is on, while the label is shorter than
    /// MaxLength.
    /// </summary>
    bool CheckChar(int c)
    {
        if (LimitChars && chars.IndexOf((char)c) < 0)
        {
            return false;
        }

        if (inputLabel.text.Length < MaxLength)
        {
            return true;
        }

        return false;
    }

    public void ClearText()
    {
        Text = String.Empty;
        SetFocus(true);
    }
	
    public void InputSelected() 
    {
        if (text.Length == 0)
        {
            HideDisplayText();
        }

        isSelected = true;
		
		if (listenForKeyboardText == false)
	    {
		    // The flag keeps the per-frame handler from being added twice.
		    tk2dUIManager.Instance.OnInputUpdate += ListenForKeyboardTextUpdate;
	    }
	    listenForKeyboardText = true;
		
		SetState();
		SetCursorPosition();
		
		// Outside the Windows and macOS editors the on-screen keyboard opens with the current
		// text.
		if (Application.platform != RuntimePlatform.WindowsEditor &&
            Application.platform != RuntimePlatform.OSXEditor)
		{
			TouchScreenKeyboard.hideInput = false;
			keyboard = TouchScreenKeyboard.Open(text, TouchScreenKeyboardType.Default, false, false, false, false);
		
			StartCoroutine(TouchScreenKeyboardLoop());
		}
    }

    System.Collections.IEnumerator TouchScreenKeyboardLoop()
    {
        // Copies the keyboard text into Text each frame while it is open; these updates do not
        // raise OnTextChange.
        while (keyboard != null && (keyboard.done == false && keyboard.active))
        {
            Text = keyboard.text;
            yield return null;
        }

        // Update text one last time
        if (keyboard != null)
        {
            Text = keyboard.text;
        }

        // Fire off callback if it's done
        if (keyboard != null && keyboard.done == true)
        {
            // Only a keyboard that reports done fires OnDoneButtonPressed; either way the box is
            // then deselected.
            if (OnDoneButtonPressed != null)
                OnDoneButtonPressed();
        }
        if (isSelected) InputDeselected();
    }
    public void InputDeselected()
    {
        if (text.Length == 0)
        {
            ShowDisplayText();
        }

        isSelected = false;
		
		if (listenForKeyboardText)
	    {
		    tk2dUIManager.Instance.OnInputUpdate -= ListenForKeyboardTextUpdate;
	    }
	    listenForKeyboardText = false;
		
		SetState();

        // An unfinished keyboard is closed; nulling keyboard also ends TouchScreenKeyboardLoop on
        // its next frame.
        if (keyboard != null && keyboard.done == false)
        {
            keyboard.active = false;
        }
        keyboard = null;
    }
    // any press in the system happened - cancel input if we are not pressing on
    // this input box.
    void AnyPress()
    {
        if (isSelected && tk2dUIManager.Instance.PressedUIItem != selectionBtn)
        {
            InputDeselected();
        }
    }
    void SetState()
    {
        // Shows the selected or unselected objects and the cursor to match isSelected.
        tk2dUIBaseItemControl.ChangeGameObjectActiveStateWithNullCheck(unSelectedStateGO, !isSelected);
        tk2dUIBaseItemControl.ChangeGameObjectActiveStateWithNullCheck(selectedStateGO, isSelected);
        tk2dUIBaseItemControl.ChangeGameObjectActiveState(cursor, isSelected);
    }

    void SetCursorPosition()
    {
		
    }

    void ShowDisplayText()
    {
        // The isDisplayTextShown guard makes repeated calls do nothing; placeholder and input
        // label swap visibility, and ClearButton hides while the text is empty.
        if (!isDisplayTextShown)
        {
            isDisplayTextShown = true;
            if (emptyDisplayLabel != null)
            {
                emptyDisplayLabel.text = emptyDisplayText;
                tk2dUIBaseItemControl.ChangeGameObjectActiveState(emptyDisplayLabel.gameObject, true);
            }

	        if (ClearButton != null)
                ClearButton.SetActive(false);
            tk2dUIBaseItemControl.ChangeGameObjectActiveState(inputLabel.gameObject, false);
        }
    }

    void HideDisplayText()
    {
        if (isDisplayTextShown)
        {
            isDisplayTextShown = false;
            if (emptyDisplayLabel != null)
                tk2dUIBaseItemControl.ChangeGameObjectActiveStateWithNullCheck(emptyDisplayLabel.gameObject, false);
            tk2dUIBaseItemControl.ChangeGameObjectActiveState(inputLabel.gameObject, true);

	        if (ClearButton != null)
                ClearButton.SetActive(true);

        }
    }
	
	void LayoutReshaped (Vector3 dMin, Vector3 dMax)
	{
		// Adds the change in width: dMin.x -0.5 and dMax.x 0.5 add 1. The field is blanked first
		// so the Text setter sees a new value and redraws.
		fieldLength += dMax.x - dMin.x;
		string _text = this.text;
		this.text = String.Empty;
		this.Text = _text;//force update
	}

    public string Replace(string str)
    {
        string charList = chars;
        // Keeps allowed characters in order: "Hi! there." gives "Hi there", or "Hi there." with
        // ExtendedChars.
        if (ExtendedChars) charList += ";,.:";

        string _return = String.Empty;
        for (int i = 0; i < str.Length; i++)
        {
            string l = str.Substring(i, 1);
            if (charList.IndexOf(l) >= 0)
                _return += l;
        }
        
        return _return;
    }
}
