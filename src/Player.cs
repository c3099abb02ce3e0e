/*
 * Drives a CharacterController as a car on each physics step. Speed rises, falls or reverses from
 * the vertical axis or from the speed, reverse and brake flags on guiScript.GameMangInstance.
 * Rotation comes from those buttons, the horizontal axis or, when RotationControl is 1, device
 * tilt. Movement runs along the object's forward axis plus accumulated gravity; Update plays
 * gameAudio[1] while speed is nonzero, and hitting a "Wall1" object zeroes speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public float speed;
    public float gravity = 20.0F;
    /// <summary>
    /// Kept between steps, so its y component builds up falling speed while the controller is
    /// airborne.
    /// </summary>
    Vector3 moveDirection = Vector3.zero;
    /// <summary>
    /// Per-step yaw computed at the end of one step and applied in the next.
    /// </summary>
    public float turnDirection;
    public float maxSpeed;
    /// <summary>
    /// The floor that speed is clamped to while reversing, where speed is negative.
    /// </summary>
    public float minSpeed;
    public float reverseSpeed;
    public float rotationSpeed;

    /// <summary>
    /// Rotation rates chosen by speed tiers in the forward branch.
    /// </summary>
    public float rotationSpeedAbove20;
    public float rotationSpeedAbove40;
    public float rotationSpeedAbove60;
    public float rotationSpeedAbove80;
    public float positiveAcc;
    public float brakeAcc;
    public float friction;
    public float fastBrake;
    public float speedMobile = 10.0f;
    public Text ViolationMessage;

    /// <summary>
    /// Set in Awake; ScoringScript reads speed through it.
    /// </summary>
    private static Player playerScript;
    public static Player PlayerScript
    {
        get { return playerScript; }
    }
    private void Awake()
    {
        playerScript = this;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Starts the clip only when it is not already playing, so a moving car does not restart it
        // every frame.
        if (speed > 0 || speed < 0)
        {
            if (!soundScript.SoundInstance.gameAudio[1].isPlaying)
            {
                soundScript.SoundInstance.gameAudio[1].Play();
            }
        }

    }
    void FixedUpdate()
    {
        CarMovementControls();

    }

    void OnControllerColliderHit(ControllerColliderHit Hit)
    {

        if (Hit.gameObject.tag == "Wall1")
        {
            speed = speed * 0;
        }
    }

    public void CarMovementControls()
    {
        CharacterController controller = GetComponent<CharacterController>();

        // Input is read only on the ground. In the air, the previous moveDirection is reused and
        // only gravity changes it.
        if (controller.isGrounded)
        {
            if (Input.GetAxis("Vertical") > 0 || guiScript.GameMangInstance.keyPressedSpeed == true)
            {
                // Later checks overwrite earlier ones, so the highest tier passed wins: at speed 7
                // the rate ends as rotationSpeedAbove60. At 2 or below, rotationSpeed keeps its
                // previous value.
                if (speed > 2)
                {
                    rotationSpeed = rotationSpeedAbove20;
                }
                if (speed > 4)
                {
                    rotationSpeed = rotationSpeedAbove40;
                }
                if (speed > 6)
                {
                    rotationSpeed = rotationSpeedAbove60;
                }
                if (speed > 8)
                {
                    rotationSpeed = rotationSpeedAbove80;
                }
                if (speed < maxSpeed)
                {

                    speed = speed + (positiveAcc * Time.deltaTime);
                }
                // Clamps the overshoot of the last increment; for example, 9.9 + 0.3 with maxSpeed
                // 10 becomes 10.
                if (speed >= maxSpeed)
                {
                    speed = maxSpeed;
                }
                if (guiScript.GameMangInstance.keyPressedRight == true)
                {
                    transform.Rotate(Vector3.up * rotationSpeed * Time.deltaTime);
                }
                if (guiScript.GameMangInstance.keyPressedLeft == true)
                {
                    transform.Rotate(Vector3.down * rotationSpeed * Time.deltaTime);
                }

                // Applies the axis turn computed at the end of the previous step.
                transform.Rotate(0, turnDirection, 0);

            }
            else if (Input.GetAxis("Vertical") < 0 || guiScript.GameMangInstance.keyPressedReverse == true)
            {
                // Braking and reversing can both run in one step: if brakeAcc takes speed from
                // 0.01 to below 0, the next check subtracts reverseSpeed as well.
                if (speed > 0)
                {
                    speed = speed - brakeAcc * Time.deltaTime;
                }

                if (speed <= 0)
                {
                    speed = speed - reverseSpeed * Time.deltaTime;
                    if (speed < minSpeed)
                    {
                        speed = minSpeed;
                    }
                }
                // Steering is inverted when reversing; the buttons and the axis each rotate once per
                // step.
                if (guiScript.GameMangInstance.keyPressedRight == true)
                {

                    transform.Rotate(Vector3.down * rotationSpeed * Time.deltaTime);
                }
                if (guiScript.GameMangInstance.keyPressedLeft == true)
                {
                    transform.Rotate(Vector3.up * rotationSpeed * Time.deltaTime);
                }

                if (Input.GetAxis("Horizontal") > 0)
                {
                    transform.Rotate(Vector3.down * rotationSpeed * Time.deltaTime);

                }
                else if (Input.GetAxis("Horizontal") < 0)
                {
                    transform.Rotate(Vector3.up * rotationSpeed * Time.deltaTime);

                }
            }
            else
            {
                // With no drive input, friction pulls speed toward zero from either side.
                if (speed > 0)
                {

                    speed = speed - friction * Time.deltaTime;
                    transform.Rotate(0, turnDirection, 0);
                    if (guiScript.GameMangInstance.keyPressedRight == true)
                    {
                        transform.Rotate(Vector3.up * rotationSpeed * Time.deltaTime);
                    }
                    if (guiScript.GameMangInstance.keyPressedLeft == true)
                    {
                        transform.Rotate(Vector3.down * rotationSpeed * Time.deltaTime);

                    }
                }

                if (speed < 0)
                {
                    speed = speed + friction * Time.deltaTime;
                    if (guiScript.GameMangInstance.keyPressedRight == true)
                    {
                        transform.Rotate(Vector3.down * rotationSpeed * Time.deltaTime);

                    }
                    if (guiScript.GameMangInstance.keyPressedLeft == true)
                    {
                        transform.Rotate(Vector3.up * rotationSpeed * Time.deltaTime);

                    }

                    if (Input.GetAxis("Horizontal") > 0)
                    {
                        transform.Rotate(Vector3.down * rotationSpeed * Time.deltaTime);

                    }
                    else if (Input.GetAxis("Horizontal") < 0)
                    {
                        transform.Rotate(Vector3.up * rotationSpeed * Time.deltaTime);
                    }
                }

                // Runs after the negative-speed friction, so a small reverse speed pushed just
                // above zero is snapped here; for example, -0.01 + 0.1 gives 0.09, which becomes
                // 0.
                if (speed > 0 && speed < 1)
                {
                    transform.Rotate(0, 0, 0);
                    speed = 0;
                }

            }

            // The brake flag acts in every branch and moves speed toward zero by fastBrake per
            // second; a large step can carry speed past zero.
            if (guiScript.GameMangInstance.keyPressedBrake == true)
            {
                if (speed > 0)
                {
                    speed = speed - fastBrake * Time.deltaTime;
                }
                else if (speed < 0)
                {
                    speed = speed + fastBrake * Time.deltaTime;
                }
            }



            // Speed becomes a local forward velocity turned into world space, and y is rebuilt as
            // 0 on every grounded step.
            moveDirection = new Vector3(0, 0, speed);
            moveDirection = transform.TransformDirection(moveDirection);
            // Computed here for the next step's Rotate calls; tilt control replaces it with double
            // the rate.
            turnDirection = Input.GetAxis("Horizontal") * Time.deltaTime * rotationSpeed;
            if (guiScript.GameMangInstance.RotationControl == 1)
            {
                turnDirection = Input.acceleration.x * Time.deltaTime * 2 * rotationSpeed;
                if (speed < 0)
                {
                    // While reversing, tilt also rotates the car at once in the opposite sense.
                    Vector3 rotation = Vector3.zero;
                    rotation.y = -Input.acceleration.x;
                    transform.Rotate(rotation * rotationSpeed * 2 * Time.deltaTime);
                }
            }

        }

        // Gravity is subtracted each step and multiplied by deltaTime again in Move, so it acts as
        // an acceleration while airborne.
        moveDirection.y -= gravity * Time.deltaTime;
        controller.Move(moveDirection * Time.deltaTime);

    }
}
