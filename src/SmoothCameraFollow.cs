/*
 * Positions a camera relative to a car in one of six views held in CameraNumber: two chase
 * distances, close follows of WheelTarget and BumperTarget, a handover to SecondCamera, and an
 * orbit driven by mouse or gamepad axes. UpdateCamera loads a view's target, distance, height and
 * damping when CameraSwitch or a number key changes the view. The follow and orbit math runs in
 * FixedUpdate for car 1 and in Update for cars 2 and 3. FixedUpdate also decides which of the two
 * cameras renders. Objects whose name contains Split use the second player's targets and input
 * axes.
 */
using UnityEngine;

public class SmoothCameraFollow : MonoBehaviour
{
    /// <summary>
    /// Followed transform; UpdateCamera swaps it per view and nulls it for view 5, which neither
    /// follow block reads.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Start values for follow distance and height; UpdateCamera overwrites both on the first view
    /// change.
    /// </summary>
    private float distance = 8.0f;
    private float height = 3.0f;
    /// <summary>
    /// Share of the remaining gap closed per second when easing, e.g. 10 × a 0.02 s step = 0.2 of
    /// the gap.
    /// </summary>
    private float heightDamping = 10.0f;
    private float rotationDamping = 10.0f;
    private float speed = 0.14f;
    /// <summary>
    /// Orbit yaw and pitch in degrees for view 6; they persist, so returning to view 6 resumes the
    /// last angle.
    /// </summary>
    private float x = 0.0f;
    private float y = 0.0f;
    /// <summary>
    /// A full axis value of 1 moves yaw 180 × 0.02 = 3.6° and pitch 1.8° per update.
    /// </summary>
    private float xSpeed = 180.0f;
    private float ySpeed = 90.0f;
    /// <summary>
    /// The orbit pitch y is clamped to the range 1..178 degrees.
    /// </summary>
    private float yMaxLimit = 178.0f;
    private float yMinLimit = 1.0f;
    private Vector3 position;
    private Quaternion rotation;
    private Quaternion currentRotation;
    private float wantedRotationAngle;
    private float wantedHeight;
    private float currentRotationAngle;
    private float currentHeight;
    /// <summary>
    /// View 1 to 6, kept as a float; Start sets 1.
    /// </summary>
    public float CameraNumber;
    private bool MouseOrbit;
    public GameObject PausePanel;
    public GameObject[] Controls;
    /// <summary>
    /// A value of 1 runs the follow code in FixedUpdate, and 2 or 3 run it in Update; other values
    /// skip both follow blocks.
    /// </summary>
    public float CarNumber;
    public GameObject MainTarget;
    public GameObject WheelTarget;
    public GameObject BumperTarget;
    public GameObject SecondCamera;
    /// <summary>
    /// While false, FixedUpdate only aims the camera at the target and slides it sideways.
    /// </summary>
    public bool LevelStart;
    private bool Once;
    [HideInInspector]
    public bool Rotate;
    GameObject TouchArea;
    /// <summary>
    /// Cycles views and wraps after 6, e.g. 6 → 7 → 1, then reloads the view settings.
    /// </summary>
    public void CameraSwitch ()
    {
        CameraNumber ++;
        if (CameraNumber > 6)
            CameraNumber = 1;
        UpdateCamera ();
    }
    /// <summary>
    /// TouchPad must exist, since it is hidden at once. Targets are looked up only in scenes whose
    /// name contains Level_ or Photo, and a SecondCamera set in the Inspector is kept. Split
    /// cameras then use SetObjects.
    /// </summary>
    void Start ()
    {
        TouchArea = GameObject.Find ("TouchPad");
        TouchArea.SetActive (false);
        CameraNumber = 1.0f;
        if (Application.loadedLevelName.Contains ("Level_") || Application.loadedLevelName.Contains ("Photo")) {
            MainTarget = GameObject.FindGameObjectWithTag ("Car");
            WheelTarget = GameObject.Find ("WheelTarget");
            BumperTarget = GameObject.Find ("BumperTarget");
            if (SecondCamera == null) {
                SecondCamera = GameObject.Find ("Camera2");
            }
        }
        if (gameObject.name.Contains ("Split")) {          
            SetObjects ();
        }
    }
    /// <summary>
    /// The plain camera uses the Car tag and plain names and copies CarNumber from its Save
    /// component; a Split camera uses the Split-named objects and keeps its own CarNumber.
    /// </summary>
    public void SetObjects ()
    {
        if (!gameObject.name.Contains ("Split")) {
            MainTarget = GameObject.FindGameObjectWithTag ("Car");
            WheelTarget = GameObject.Find ("WheelTarget");
            BumperTarget = GameObject.Find ("BumperTarget");
            SecondCamera = GameObject.Find ("Camera2");
            CarNumber = gameObject.GetComponent<Save> ().CarNumber;
        } else {
            MainTarget = GameObject.FindGameObjectWithTag ("SplitCar");
            WheelTarget = GameObject.Find ("WheelTargetSplit");
            BumperTarget = GameObject.Find ("BumperTargetSplit");
            SecondCamera = GameObject.Find ("Camera2Split");            
        }
    }
    /// <summary>
    /// Time.deltaTime here returns the fixed step, so the easing does not depend on frame rate.
    /// </summary>
    void FixedUpdate ()
    {
        if (CarNumber == 1.0f) {
            if (LevelStart && CameraNumber != 5) {
                if (CameraNumber != 6) {
                    // Eases heading and height toward the target's. For example, view 1 at a 0.02
                    // s step gives 3 × 0.02 = 0.06, so a 50° heading gap shrinks by 3°.
                    wantedRotationAngle = target.eulerAngles.y;
                    wantedHeight = target.position.y + height;
                    
                    currentRotationAngle = transform.eulerAngles.y;
                    currentHeight = transform.position.y;
                    
                    currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
                    // Views 3 and 4 pin the height 0.3 above the target and skip the placement
                    // below; Update places them.
                    if (CameraNumber == 3 || CameraNumber == 4) {
                        currentHeight = (target.position.y + 0.3f);
                    } else {
                        // Like the angle, the height closes heightDamping times deltaTime of the
                        // remaining gap each step.
                        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
                    // The camera goes distance units behind the target along the eased heading, at
                    // the eased height; heading 0 and distance 6.2 put it 6.2 toward −z.
                    currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
                        transform.position = target.position;
                        transform.position -= currentRotation * Vector3.forward * distance;
                        transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
                        transform.LookAt (target);
                    }
                } else {
                    // The axes change yaw and pitch only while the pause panel is hidden and
                    // Rotate is set. Which axes are read depends on Save.Control on the
                    // MainCamera-tagged object and on the Split name.
                    if (!PausePanel.active && Rotate) {
                        if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Save> ().Control == 1.0f) {
                                                            if (!gameObject.name.Contains ("Split")) {
                                x += Input.GetAxis ("Mouse X") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Mouse Y") * ySpeed * 0.02f;
                            } else {
                                x += Input.GetAxis ("Gamepad X") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Gamepad Y") * ySpeed * 0.02f;
                            }
                        } else {
                            if (!gameObject.name.Contains ("Split")) {
                                x += Input.GetAxis ("Gamepad X") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Gamepad Y") * ySpeed * 0.02f;
                            } else {
                                x += Input.GetAxis ("Gamepad X2") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Gamepad Y2") * ySpeed * 0.02f;
                            }
                        }
                        if (y <= yMinLimit)
                            y = yMinLimit;
                        if (y >= yMaxLimit)
                            y = yMaxLimit;
                    }
                    // The pose is rebuilt from x and y every step, so the offset follows the
                    // target even without input; pitch 30° at distance 6 puts the camera 6 × sin
                    // 30° = 3 above the target.
                    rotation = Quaternion.Euler (y, x, 0.0f);
                    Vector3 negDistance = new Vector3 (0.0f, 0.0f, -distance);
                    position = rotation * negDistance + target.position;
                    transform.rotation = rotation;
                    transform.position = position;
                }
            }
        }
        // This camera is enabled and SecondCamera hidden every step, so after the level starts
        // SecondCamera stays active only in view 5.
        gameObject.GetComponent<Camera> ().enabled = true;
        SecondCamera.active = false;
        // Facing the target while moving right one unit per second makes the camera drift around
        // it.
        if (!LevelStart) {
            GetComponent<Camera> ().transform.LookAt (target);
            GetComponent<Camera> ().transform.Translate (Vector3.right * Time.deltaTime);
        } else if (CameraNumber == 5) {
            gameObject.GetComponent<Camera> ().enabled = false;
            SecondCamera.active = true;            
        }        
    }
    /// <summary>
    /// Points every UI canvas at the camera that will render this view, then loads the view's
    /// settings.
    /// </summary>
    void UpdateCamera ()
    {
        // The list is filled by tag only when none was assigned.
        if (Controls.Length < 1) {
            Controls = GameObject.FindGameObjectsWithTag ("UI");
        }
        if (CameraNumber == 5) {
            foreach (GameObject Control in Controls) {
                Control.GetComponent<Canvas> ().worldCamera = SecondCamera.GetComponent<Camera> ();
            }
        } else {
            foreach (GameObject Control in Controls) {
                Control.GetComponent<Canvas> ().worldCamera = gameObject.GetComponent<Camera> ();
            }
        }
        // View 1 follows 6.2 back and 2.5 up; view 2 uses 10 and 5 with half the easing rates, so
        // it lags more.
        if (CameraNumber == 1) {
            target = MainTarget.transform;
            MouseOrbit = false;
            CameraNumber = 1;
            SecondCamera.active = false;
            TouchArea.SetActive (false);
            
            heightDamping = 7f;
            rotationDamping = 3f;
            
            distance = 6.2f;
            height = 2.5f;
            Once = false;                       
        }
        if (CameraNumber == 2) {
            target = MainTarget.transform;
            MouseOrbit = false;
            CameraNumber = 2;
            TouchArea.SetActive (false);
            heightDamping = 3.5f;
            rotationDamping = 1.5f;
            
            distance = 10f;
            height = 5f;
            Once = false;           
        }
        // Views 3 and 4 sit 1 unit from their target. Their heading rate times the step exceeds 1,
        // e.g. 100 × 0.02 = 2, which LerpAngle clamps to 1, so the heading matches the target each
        // step.
        if (CameraNumber == 3) {
            target = WheelTarget.transform;
            MouseOrbit = false;
            distance = 1f;
            height = 0f;
            heightDamping = 0f;
            rotationDamping = 200f;
            CameraNumber = 3;
            TouchArea.SetActive (false);
            Once = false;
        }
        if (CameraNumber == 4) {
            target = BumperTarget.transform;
            MouseOrbit = false;
            distance = 1f;
            height = 0f;
            heightDamping = 100f;
            rotationDamping = 100f;
            CameraNumber = 4;
	    TouchArea.SetActive (false);
            Once = false;            
        }
        // In Free scenes SecondCamera gets half the screen. Viewport rects start at the bottom
        // left, so (0, 0, 1, 0.5) is the lower half for the plain split-screen camera and (0, 0.5,
        // 1, 0.5) is the upper half for the Split camera.
        if (CameraNumber == 5) {
            target = null;
            MouseOrbit = false;
            distance = 0f;
            height = 0f;
            heightDamping = 0f;
            rotationDamping = 0f;
            CameraNumber = 5;
            TouchArea.SetActive (false);
            if (Application.loadedLevelName.Contains ("Free")) {
                if (!gameObject.name.Contains ("Split")) {
                    if (gameObject.GetComponent<FreeLevelUI> ().SplitScreen) {
                        SecondCamera.GetComponent<Camera> ().rect = new Rect (0, 0, 1, 0.5f);
                    }
                } else {
                    SecondCamera.GetComponent<Camera> ().rect = new Rect (0, 0.5f, 1, 0.5f);
                }
            }
        }
        // If not paused, the camera turns once about the world up axis through the target, by the
        // horizontal axis × 0.14 degrees.
        if (CameraNumber == 6) {
            target = MainTarget.transform;
            distance = 6f;
            height = 0.99f;
            heightDamping = 7;
            rotationDamping = 2;
            CameraNumber = 6;
	    TouchArea.SetActive (true);	    
            if (!PausePanel.active) {
                if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Save> ().Control == 1.0f) {
                    if (!gameObject.name.Contains ("Split")) {
                        transform.RotateAround (target.position, Vector3.up, (Input.GetAxis ("Mouse X")) * (speed));
                    } else {
                        transform.RotateAround (target.position, Vector3.up, (Input.GetAxis ("Gamepad X")) * (speed));
                    }
                } else {
                    if (!gameObject.name.Contains ("Split")) {
                        transform.RotateAround (target.position, Vector3.up, (Input.GetAxis ("Gamepad X")) * (speed));
                    } else {
                        transform.RotateAround (target.position, Vector3.up, (Input.GetAxis ("Gamepad X2")) * (speed));
                    }
                }
            }
        }
    }
    void Update ()
    {
        // A plain camera in a Free scene cycles views on button 2 of any joystick without split
        // screen, or of joystick 1 when split and Control is not 1. Other cameras use joystick 2
        // when Control is not 1, else joystick 1.
        if (!gameObject.name.Contains ("Split") && Application.loadedLevelName.Contains ("Free")) {
            if (!gameObject.GetComponent<FreeLevelUI> ().SplitScreen) { 
                if (Input.GetKeyDown ("joystick button 2")) {
                    CameraSwitch ();
                }
            } else {
                if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Save> ().Control != 1) {
                    if (Input.GetKeyDown ("joystick 1 button 2")) {
                        CameraSwitch ();
                    }
                }
            }
        } else {
            if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Save> ().Control != 1) {
                if (Input.GetKeyDown ("joystick 2 button 2")) {
                    CameraSwitch ();
                }
            } else {
                if (Input.GetKeyDown ("joystick 1 button 2")) {
                    CameraSwitch ();
                }
            }
        }
        // Number keys select a view only for the plain camera.
        if (!gameObject.name.Contains ("Split")) {
            if (Input.GetKeyDown ("1")) {
                CameraNumber = 1.0f;
                UpdateCamera ();
            }
            if (Input.GetKeyDown ("2")) {
                CameraNumber = 2.0f; 
                UpdateCamera ();
            }
            if (Input.GetKeyDown ("3")) {
                CameraNumber = 3.0f;
                UpdateCamera ();
            }
            if (Input.GetKeyDown ("4")) {
                CameraNumber = 4.0f;
                UpdateCamera ();
            }
            if (Input.GetKeyDown ("5")) {
                CameraNumber = 5.0f;
                UpdateCamera ();
            }
            if (Input.GetKeyDown ("6")) {
                CameraNumber = 6.0f;
                UpdateCamera ();
            }
        }
        // Runs the same follow and orbit as FixedUpdate for cars 2 and 3, using frame time.
        if (CarNumber == 2.0f || CarNumber == 3.0f) {
            if (LevelStart && CameraNumber != 5) {
                if (CameraNumber != 6) {
                    wantedRotationAngle = target.eulerAngles.y;
                    wantedHeight = target.position.y + height;
                    
                    currentRotationAngle = transform.eulerAngles.y;
                    currentHeight = transform.position.y;
                    
                    currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
                    if (CameraNumber == 3 || CameraNumber == 4) {
                        currentHeight = (target.position.y + 0.3f);
                    } else {
                        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
                    currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
                        transform.position = target.position;
                        transform.position -= currentRotation * Vector3.forward * distance;
                        transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
                        transform.LookAt (target);
                    }
                } else {
                    if (!PausePanel.active && Rotate) {
                        if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Save> ().Control == 1.0f) {
                                                            if (!gameObject.name.Contains ("Split")) {
                                x += Input.GetAxis ("Mouse X") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Mouse Y") * ySpeed * 0.02f;
                            } else {
                                x += Input.GetAxis ("Gamepad X") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Gamepad Y") * ySpeed * 0.02f;
                            }
                        } else {
                            if (!gameObject.name.Contains ("Split")) {
                                x += Input.GetAxis ("Gamepad X") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Gamepad Y") * ySpeed * 0.02f;
                            } else {
                                x += Input.GetAxis ("Gamepad X2") * xSpeed * 0.02f;
                                y -= Input.GetAxis ("Gamepad Y2") * ySpeed * 0.02f;
                            }
                        }
                        if (y <= yMinLimit)
                            y = yMinLimit;
                        if (y >= yMaxLimit)
                            y = yMaxLimit;
                    }
                    rotation = Quaternion.Euler (y, x, 0.0f);
                    Vector3 negDistance = new Vector3 (0.0f, 0.0f, -distance);
                    position = rotation * negDistance + target.position;
                    transform.rotation = rotation;
                    transform.position = position;
                }
            }
        }
        // Views 3 and 4 are placed every frame from the last computed heading and height: 1 unit
        // behind and 0.3 above the target.
        if (CameraNumber == 3 || CameraNumber == 4) {
            currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
            transform.position = target.position;
            transform.position -= currentRotation * Vector3.forward * distance;
            transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
            transform.LookAt (target);
        }
    }
}
