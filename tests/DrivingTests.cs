/*
 * Tests how the bus takes input in a level started through GameTest. Each test sets axes or keys
 * through CF2Input, runs one or more frames and checks what reaches the VehicleController:
 * throttle, brake, handbrake and steer inputs. It also checks the brake light intensities, the
 * brake sound, the reset key and the follow camera's measured distance and height.
 */
using ControlFreak2;
using EVP;
using UnityEngine;
using Xunit;

public class DrivingTests : GameTest
{
	/// <summary>
	/// Looked up again on each access, so it always reads the Bus object of the level currently
	/// loaded.
	/// </summary>
	VehicleController Bus { get { return Find<VehicleController>("Bus"); } }

	/// <summary>
	/// Sums both brake lights so one assertion covers the pair; 0 means both are dark.
	/// </summary>
	static float Lights { get { return Find<Light>("BrakeLightLeft").intensity + Find<Light>("BrakeLightRight").intensity; } }

	/// <summary>
	/// Sets one axis and runs a single frame. Axes set earlier, such as Jump in the first test,
	/// keep their values, so each Drive call sees them too.
	/// </summary>
	static void Drive(string axis, float value)
	{
		CF2Input.SetAxis(axis, value);
		Frame();
	}

	[Fact]
	public void Moving_PassesThrottleBrakeAndHandbrakeWithBrakeLights()
	{
		StartLevel();
		// A positive speed makes the bus count as moving forward, so positive Vertical becomes
		// throttle and Jump becomes full handbrake.
		Bus.speed = 5;
		CF2Input.SetAxis("Jump", 1);
		Drive("Vertical", 0.7f);
		Assert.Equal((0.7f, 0f, 1f, 2f), (Bus.throttleInput, Bus.brakeInput, Bus.handbrakeInput, Lights));

		CF2Input.SetAxis("Jump", 0);
		// While moving forward, negative Vertical turns into brake of the same size (0.4) with
		// throttle 0, and the lights are expected to read 0 on this frame.
		Drive("Vertical", -0.4f);
		Assert.Equal((0f, 0.4f, 0f, 0f), (Bus.throttleInput, Bus.brakeInput, Bus.handbrakeInput, Lights));
	}

	[Fact]
	public void AtRest_BrakeReversesAndPlaysTheBrakeSoundUnlessMuted()
	{
		StartLevel();
		AudioSource brakeSound = Find<AudioSource>("Brake-Button");
		PlayerPrefs.SetInt("SOUND", 1);
		// At the default speed, negative Vertical is passed on as a negative throttle (reverse)
		// instead of brake, and with SOUND at 1 the brake clip does not play.
		Drive("Vertical", -0.6f);
		Assert.Equal((-0.6f, 0f), (Bus.throttleInput, Bus.brakeInput));
		Assert.False(brakeSound.isPlaying);

		PlayerPrefs.SetInt("SOUND", 0);
		// With SOUND at 0 and the static indicator flag set, the next frame is expected to start
		// the "brake" clip and light both lamps.
		indicator.handbrakelightControl = true;
		Frame();
		Assert.True(brakeSound.isPlaying);
		Assert.Equal("brake", brakeSound.clip.name);
		Assert.Equal(2f, Lights);
	}

	[Fact]
	public void RollingBack_ThrottleBrakesUntilTheBusStops()
	{
		StartLevel();
		// Rolling backwards, positive Vertical is read as brake (0.5); once speed reaches 0 the
		// same axis becomes throttle.
		Bus.speed = -2;
		Drive("Vertical", 0.5f);
		Assert.Equal((0f, 0.5f), (Bus.throttleInput, Bus.brakeInput));

		Bus.speed = 0;
		Frame();
		Assert.Equal((0.5f, 0f), (Bus.throttleInput, Bus.brakeInput));
	}

	[Fact]
	public void SeparateAxes_GiveThrottleAndBrake()
	{
		StartLevel();
		// In SeparateAxes mode, Fire2 feeds throttle and Fire3 feeds brake, and both values arrive
		// unchanged.
		Find<VehicleStandardInput>("Bus").throttleAndBrakeInput = VehicleStandardInput.ThrottleAndBrakeInput.SeparateAxes;
		Bus.speed = 5;
		CF2Input.SetAxis("Fire2", 0.8f);
		Drive("Fire3", 0.3f);
		Assert.Equal((0.8f, 0.3f), (Bus.throttleInput, Bus.brakeInput));
	}

	[Fact]
	public void WithoutContinuousReverse_CtrlTurnsBrakeIntoReverse()
	{
		StartLevel();
		// With continuous reverse off, negative Vertical at rest is brake only; holding
		// RightControl turns the same -0.5 into reverse throttle.
		Find<VehicleStandardInput>("Bus").continuousForwardAndReverse = false;
		Drive("Vertical", -0.5f);
		Assert.Equal((0f, 0.5f), (Bus.throttleInput, Bus.brakeInput));

		CF2Input.SetKey(KeyCode.RightControl, true);
		Frame();
		Assert.Equal((-0.5f, 0f), (Bus.throttleInput, Bus.brakeInput));
	}

	[Theory]
	[InlineData("PublicBusMode")]
	[InlineData("SchoolMode")]
	[InlineData("FreeMode")]
	public void Steering_FollowsTheOnScreenWheelOfTheMode(string mode)
	{
		// In each mode, pressing the on-screen wheel and dragging 100 to the right gives steer
		// 0.5. This overrides the Horizontal axis at -0.3. Releasing the wheel brings steer back
		// to 0 on the next frame.
		StartLevel(mode);
		GameObject wheel = GameObject.Find("SteeringWheel");
		wheel.SendMessage("OnPress", true);
		wheel.SendMessage("OnDrag", new Vector2(100, 0));
		Drive("Horizontal", -0.3f);
		Assert.Equal(0.5f, Bus.steerInput);

		wheel.SendMessage("OnPress", false);
		Frame();
		Assert.Equal(0f, Bus.steerInput);
	}

	[Fact]
	public void Steering_FollowsTheHorizontalAxisWhenChosen()
	{
		// ControlSelection 1, together with wheel input 1, makes the Horizontal axis drive steer
		// directly.
		PlayerPrefs.SetInt("ControlSelection", 1);
		StartLevel("PublicBusMode");
		Find<SteeringWheel>("SteeringWheel").input = 1;
		Drive("Horizontal", -0.3f);
		Assert.Equal(-0.3f, Bus.steerInput);
	}

	[Fact]
	public void ResetKey_ResetsTheVehicle()
	{
		StartLevel();
		Bus.speed = 8;
		// The reset takes effect one frame after the key: speed is still 8 after the first frame
		// and 0 after the second.
		CF2Input.SetKey(KeyCode.Return, true);
		Frame();
		Assert.Equal(8f, Bus.speed);
		Frame();
		Assert.Equal(0f, Bus.speed);
	}

	[Fact]
	public void Camera_FollowsAtTheDistanceAndHeightMeasuredFromTheRenderersLeavingOutParticles()
	{
		StartLevel();
		VehicleCameraController camera = Find<VehicleCameraController>("FollowCamera");
		// Distance and height are compared to 3 decimal places.
		Assert.Equal(11.44f, camera.distance, 3);
		Assert.Equal(3.64f, camera.height, 3);
	}
}
