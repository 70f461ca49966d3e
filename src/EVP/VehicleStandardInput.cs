/*
 * Each physics step, reads ControlFreak2 axes and keys, turns them into steering, throttle, brake
 * and handbrake values for a VehicleController, and drives a brake sound and two brake lights.
 * Start looks up the "Brake-Button" audio source, a soundClipManagement instance and the lights
 * tagged "BrakeLightleft" and "BrakeLightRight"; FixedUpdate uses all of them. Update only records
 * a reset key press, and FixedUpdate applies it after setting the inputs. The steering source is
 * picked from PlayerPrefs on every step.
 */
using UnityEngine;
using ControlFreak2;
using UnityEngine.UI;
using SchoolMode;

namespace EVP
{
	public class VehicleStandardInput : MonoBehaviour {

		public VehicleController target;

		public enum ThrottleAndBrakeInput {SingleAxis, SeparateAxes};
		/// <summary>
		/// With SingleAxis, positive values on one axis become throttle and negative values become
		/// brake; with SeparateAxes, two axes are read.
		/// </summary>
		public ThrottleAndBrakeInput throttleAndBrakeInput = ThrottleAndBrakeInput.SingleAxis;

		/// <summary>
		/// When true, holding brake while nearly stopped drives the vehicle in reverse; when false,
		/// reverse needs a Control key held.
		/// </summary>
		public bool continuousForwardAndReverse = true;

		public string steerAxis = "Horizontal";
		public string throttleAndBrakeAxis = "Vertical";
		public string throttleAxis = "Fire2";
		public string brakeAxis = "Fire3";
		public string handbrakeAxis = "Jump";

		public KeyCode resetVehicleKey = KeyCode.Return;

		/// <summary>
		/// Set in Update and cleared in FixedUpdate, so a press is kept until the next physics
		/// step.
		/// </summary>
		bool m_doReset = false;
        //audio
        AudioSource MyAudio;
        soundClipManagement ClipScript;

        Light Leftlight;
        Light rightlight;
        /// <summary>
        /// Falls back to a VehicleController on the same GameObject when none is assigned.
        /// </summary>
        void OnEnable() {
			if (target == null) target = GetComponent<VehicleController>();
		}

        void Start()
        {
            MyAudio = GameObject.Find("Brake-Button").GetComponent<AudioSource>();
            ClipScript = FindObjectOfType<soundClipManagement>();
            Leftlight = GameObject.FindGameObjectWithTag("BrakeLightleft").GetComponent<Light>();
            rightlight = GameObject.FindGameObjectWithTag("BrakeLightRight").GetComponent<Light>();
          
        }

       

        void Update() {

			if (target == null) return;

			if (CF2Input.GetKeyDown(resetVehicleKey)) m_doReset = true;
		}
         
        void FixedUpdate()
        {

            if (target == null) return;

            float steer = Mathf.Clamp(CF2Input.GetAxis(steerAxis), -1, 1);
            float handbrake = Mathf.Clamp01(CF2Input.GetAxis(handbrakeAxis));

            float throttle = 0;
            float brake = 0;

            if (throttleAndBrakeInput == ThrottleAndBrakeInput.SeparateAxes)
            {
                throttle = Mathf.Clamp01(CF2Input.GetAxis(throttleAxis));
                brake = Mathf.Clamp01(CF2Input.GetAxis(brakeAxis));
            }
            else
            {
                throttle = Mathf.Clamp01(CF2Input.GetAxis(throttleAndBrakeAxis));
                // The axis is negated, so an axis value of -0.6 gives throttle 0 and brake 0.6.
                brake = Mathf.Clamp01(-CF2Input.GetAxis(throttleAndBrakeAxis));
            }

            float throttleInput = 0.0f;
            float brakeInput = 0.0f;

            if (continuousForwardAndReverse)
            {
                float minMoveMagnitude = 0.1f;
                float minInputMagnitude = 0.1f;
                // Above 0.1 forward speed, inputs pass straight through. For example, brake 0.6 at
                // speed 5 gives brakeInput 0.6.
                if (target.speed > minMoveMagnitude)
                {
                    throttleInput = throttle;
                    brakeInput = brake;
                }
                else
                {
                    // Nearly stopped or reversing with brake 0.6 gives throttleInput -0.6 and
                    // brakeInput 0, which drives in reverse. If both inputs are 0.1 or less, both
                    // outputs stay 0.
                    if (brake > minInputMagnitude)
                    {
                        // The sound plays, and the lights turn on, only when SOUND is 0 and the
                        // clip is not already playing.
                        if (PlayerPrefs.GetInt("SOUND") == 0)
                        {
                            if (!MyAudio.isPlaying)
                            {
                                print("######brake");
                                MyAudio.clip = ClipScript.myClips[1];
                                MyAudio.Play();
                                rightlight.intensity = 1.0f;
                                Leftlight.intensity = 1.0f;
                            }
                        }
                        throttleInput = -brake;
                        brakeInput = 0;
                    }
                    else if (throttle > minInputMagnitude)
                    {
                        print("11");
                        rightlight.intensity = 0.0f;
                        Leftlight.intensity = 0.0f;
                        // Moving backwards faster than 0.1, throttle is applied as braking until
                        // the vehicle slows.
                        if (target.speed < -minMoveMagnitude)
                        {
                            throttleInput = 0.0f;
                            brakeInput = throttle;
                        }
                        else
                        {
                            rightlight.intensity = 0.0f;
                            Leftlight.intensity = 0.0f;
                            throttleInput = throttle;
                            brakeInput = 0;
                        }
                    }
                }
            }
            else
            {
                // Holding either Control key turns the brake value into negative throttle.
                bool isRunInRevMode = CF2Input.GetKey(KeyCode.LeftControl) || CF2Input.GetKey(KeyCode.RightControl);
                if (!isRunInRevMode)
                {
                    throttleInput = throttle;
                    brakeInput = brake;
                }
                else
                {
                    throttleInput = -brake;
                    brakeInput = 0;
                }
            }

            int ControlSelecter = PlayerPrefs.GetInt("ControlSelection");
            // A value of 1 uses the steering axis. Otherwise steering comes from the current
            // mode's steering script, and an unmatched mode leaves steerInput at its last value.
            if (ControlSelecter == 1)
            {
                target.steerInput = steer;
            }
            else
            {
                if (PlayerPrefs.GetString("mode") == "SchoolMode")
                {
                    target.steerInput = SchoolMode.LevelController.staticInstance.steeringScript.input;
                    print("llllll " + target.steerInput);

                }
                else if (PlayerPrefs.GetString("mode") == "PublicBusMode")
                {
                    print("555555 " + target.steerInput);
                    target.steerInput = LevelController.staticInstance.steeringScript.input;
                }
                else if (PlayerPrefs.GetString("mode") == "FreeMode")
                {
                    print("555555 " + target.steerInput);
                    target.steerInput = FreeModeScript.freemodeScript.steeringScript.input;
                }
            }


            target.throttleInput = throttleInput;
            target.brakeInput = brakeInput;
            target.handbrakeInput = handbrake;
            // Runs after the light changes above, so any handbrake input forces the lights on.
            // Without handbrake, they go off only while indicator.handbrakelightControl is false.
            if (handbrake > 0.0f)
            {
                rightlight.intensity = 1.0f;
                Leftlight.intensity = 1.0f;
            }
            else if (indicator.handbrakelightControl == false)
            {
                rightlight.intensity = 0.0f;
                Leftlight.intensity = 0.0f;
            }
           
            
            // The reset runs after this step's inputs have been written to the target.
            if (m_doReset)
			{
				target.ResetVehicle();
				m_doReset = false;
			}

			
        }
 
 	}

}
