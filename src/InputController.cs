/*
 * Turns a pointer drag on this UI element into one of four swipe events. A press records the start
 * position, and each drag measures the offset from it. Once the offset passes the threshold,
 * exactly one event fires. Further drags are ignored until the pointer is released, which resets
 * the state.
 */
using System.Timers;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;


public class InputController : MonoBehaviour ,IPointerDownHandler,IDragHandler,IPointerUpHandler
{
    private float fingerBeginX, fingerBeginY;
    private float fingerCurrentX,  fingerCurrentY;
    private float fingerSegmentX, fingerSegmentY;        //finger segment of current swipe

    private int fingerTouchState;               //This is the current action with fingers.
                                                //Because there are more actions this field is not a boolean.

    private int state_null = 0;                 //Possible values to the field fingerTouchState
    private int state_touch = 1;
    private int state_add = 2;


    public UnityEvent eventUp;
    public UnityEvent eventDown;
    public UnityEvent eventLeft;
    public UnityEvent eventRight;



    private float fingerActionSensitivity;    //The minimum segment lenghth that identifies a swipe.
                                                        //Its measurement unit is in screen pixels.
                                                        //By default it is 5% of the current system screen width.
    // Start is called before the first frame update
    void Start()
    {
        this.fingerBeginX = 0;
        this.fingerBeginY = 0;
        this.fingerCurrentX = 0;
        this.fingerCurrentY = 0;

        // Segment value of each swipe, ONLY when a swap has occoured
        this.fingerSegmentX = 0;
        this.fingerSegmentY = 0;


        this.fingerTouchState = this.state_null;
        // With a 1080-pixel-wide screen the threshold is 54 pixels.
        this.fingerActionSensitivity = Screen.width * 0.05f;
    }

    public void OnPointerDown(PointerEventData eventData)
     {
         // A second press while a gesture is active does not move the start point.
         if(this.fingerTouchState == this.state_null)
         {
             this.fingerTouchState = this.state_touch;
             // Positions come from Input.mousePosition rather than eventData, in screen pixels.
             this.fingerBeginX = Input.mousePosition.x;
             this.fingerBeginY = Input.mousePosition.y;
         }
     }

    public void OnDrag(PointerEventData eventData)
    {
        if(this.fingerTouchState != this.state_touch)
        {
            return;
        }
        this.fingerCurrentX = Input.mousePosition.x;
        this.fingerCurrentY = Input.mousePosition.y;

        this.fingerSegmentX = this.fingerCurrentX - this.fingerBeginX;
        this.fingerSegmentY = this.fingerCurrentY - this.fingerBeginY;

        // Squared lengths are compared to avoid a square root: with a 54-pixel threshold, an
        // offset of (40, 40) gives 3200 > 2916 and counts as a swipe.
        if((this.fingerSegmentX * this.fingerSegmentX) + (this.fingerSegmentY * this.fingerSegmentY) > (this.fingerActionSensitivity*this.fingerActionSensitivity))
        {
            this.ToAddFingerAction();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Releasing always returns to idle, whether or not a swipe fired, so the next press starts
        // a new gesture.
        this.fingerTouchState = this.state_null;
    }

    private void ToAddFingerAction(){
        // Leaving the touch state here is what keeps one drag from firing more than one event.
        this.fingerTouchState = this.state_add;
        //The greatest value between horizontal segment and vertical segment will be hold
        if(Mathf.Abs(this.fingerSegmentX) >Mathf.Abs(this.fingerSegmentY))
        {
            this.fingerSegmentY = 0;
        } else {
            this.fingerSegmentX = 0;
        }

        // Only the larger axis survives, so exactly one of the four events is invoked.
        if(this.fingerSegmentX == 0){
            if(this.fingerSegmentY > 0) {
                Debug.Log("up");
                eventUp.Invoke();
                
            } else {
                Debug.Log("down");
                eventDown.Invoke();
                
            }
        }else if(this.fingerSegmentY == 0){
            if(this.fingerSegmentX > 0){
                Debug.Log("right");
                eventRight.Invoke();
                
            }else{
                Debug.Log("left");
                eventLeft.Invoke();
                
            }
        }
        
    }

}
