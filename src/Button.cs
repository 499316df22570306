using UnityEngine;

/// <summary>
/// Touch button that scales up on press and, on release inside, sends its action message to the
/// GameManager object.
/// </summary>
public class Button : MonoBehaviour 
{
	//this is the object that we will send a message to
	//when the button is clicked. This is most likely 'GameManager'
	public GameObject actionHandler;
	//this stores the action that we want to message
	public string action;
	//this stores the action's argument - if action requires an argument
	//if this value remains -1 then the action does not expect an argument
	public int actionParam = -1;
	//this stores the scale on click
    public float scaleOnClick = 1.1f;
	//this stores the boolean value to track whether the button is being animated
	public bool scaling = false;
    //audio obj
    public GameObject klikAudio;

    void Start()
    {
        // Overwrites any handler set in the inspector, so every button always targets the object
        // named GameManager.
        actionHandler = GameObject.Find("GameManager");
        klikAudio = GameObject.Find("ButtonSFX");
    }
	//this function is called only when the button/collider is clicked down
	//for mobile platforms, this means the press-down event
	void OnTouchDown() 
	{
		//if the button is being animated, just return
		//we don't want the click accumulating and triggering the action later
		if(scaling == true)
			return;
		//start the click event by increasing the button's scale
		//notice that we are using the scaleOnClick variable to determine the scale
		transform.localScale *= scaleOnClick;
		//set the scaling boolean to true
		scaling = true;
        klikAudio.GetComponent<AudioSource>().Play();
	}

	//this method is called only only when the button/collider is released
	//for mobile platforms, this means the press-up event
	void OnTouchUp()
	{
		//if the button is not being animated, the just return
		if(scaling == false)
			return;
		//return the button's scale to the original value
		transform.localScale /= scaleOnClick;
		//if the actionParam is -1, simply send the message and don't include any parameter
		if(actionParam == -1)
		{
			// SendMessage calls by name, so action must match a method on the handler object
			// exactly.
			actionHandler.SendMessage(action);
		}
		//if the actionParam has a value other than -1, then include it as a parameter
		else
		{
			actionHandler.SendMessage(action, actionParam);
		}
		//set the scaling back to false
		scaling = false;
	}

	//this method is called when the press is moved outside of the button and released
	void OnTouchExit()
	{
		if(scaling == false)
			return;
		// Cancels the press without sending the action, undoing the scale from OnTouchDown.
		transform.localScale /= scaleOnClick;
		scaling = false;
	}
}
