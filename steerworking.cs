/*
 * Draws an on-screen steering wheel that turns with one touch. Update follows the touch that began
 * inside the wheel rect and turns the wheel by the change in that touch's angle around the centre.
 * The result is clamped to ±80°; once the touch is released, the wheel returns toward 0 at 220°/s.
 * OnGUI draws the texture rotated by the angle, and other code reads the static wheelAngle or
 * GetAngle.
 */
using UnityEngine;

public class steerworking : MonoBehaviour {

    public Texture2D wheelTexture;
    public float wheelSize = 128f;
    public static float wheelAngle;
    bool wheelBeingHeld;
    Rect wheelPosition;
    Vector2 wheelCenter;
    float wheelTempAngle;
    Vector2 touchPosition;
    public Vector2 deltaPivot = Vector2.zero;
    float maximumAngle = 80.0f;
    float wheelFreeSpeed = 220.0f;    //Speed at which the wheel will return to center once released.
    int touchId = -1;

    void Start()
    {
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.INGAME_page);
            gameConfigs.mee.hidePoup();
            gameConfigs.mee.hideGplusBar();
        }

        wheelBeingHeld = false;
        // The rect is in GUI space, with y pointing down. On a 1280x720 screen it is x 984.6, y
        // 553.8, width 256, height 160.
        wheelPosition = new Rect(Screen.width / 1.3f, Screen.height / 1.3f, Screen.width / 5f, Screen.width / 8f);
        // The centre is flipped into touch space, with y pointing up, to match Touch.position. For
        // the example above this gives (1112.6, 86.2).
        wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
        wheelAngle = 0.0f;
    }
    public float GetAngle()
    {
        return wheelAngle;
    }

    void Update()
    {
        Input.multiTouchEnabled = true;
        if (wheelBeingHeld)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.fingerId == touchId)
                {
                    touchPosition = touch.position;

                    // The last position of the ending touch is still used below for this frame.
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        wheelBeingHeld = false;
                    }
                }
            }

            // Vector2.Angle is unsigned, from 0 to 180, so the side of the centre decides the
            // sign. On the right, a growing angle turns the wheel negative.
            float curAngle = Vector2.Angle(Vector2.up, touchPosition - wheelCenter);

            // Within 20 px of the centre the angle jumps sharply, so no turn is applied.
            // wheelTempAngle still updates below.
            if (Vector2.Distance(touchPosition, wheelCenter) > 20f)
            {
                if (touchPosition.x > wheelCenter.x)
                {
                    wheelAngle = wheelAngle - (curAngle - wheelTempAngle);
                }
                else
                {
                    wheelAngle = wheelAngle + (curAngle - wheelTempAngle);
                }
            }

            if (wheelAngle > maximumAngle)
            {
                wheelAngle = maximumAngle;
            }
            else if (wheelAngle < -maximumAngle)
            {
                wheelAngle = -maximumAngle;
            }

            wheelTempAngle = curAngle;
        }
        else
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // Touch y is flipped into GUI space before testing the rect.
                    if (wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
                    {
                        wheelBeingHeld = true;
                        wheelTempAngle = Vector2.Angle(Vector2.up, touch.position - wheelCenter);
                        touchId = touch.fingerId;
                    }
                }
            }

            if (!Mathf.Approximately(0f, wheelAngle))
            {
                float deltaAngle = wheelFreeSpeed * Time.deltaTime;

                // When the next step would pass zero, the wheel snaps to zero. At 60 fps a step is
                // about 3.67°, so an angle of 2 becomes 0 instead of -1.67.
                if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
                {
                    wheelAngle = 0f;
                }
                else if (wheelAngle > 0f)
                {
                    wheelAngle -= deltaAngle;
                }
                else
                {
                    wheelAngle += deltaAngle;
                }
            }
        }
    }
    void OnGUI()
    {
        // The matrix is saved and restored so the rotation applies only to the wheel texture, not
        // to later GUI calls.
        Matrix4x4 matrixBackup = GUI.matrix;

        GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
        GUI.DrawTexture(wheelPosition, wheelTexture);
        GUI.matrix = matrixBackup;
    }
}
