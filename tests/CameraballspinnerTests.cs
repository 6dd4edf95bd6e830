/*
 * Drives one Flight frame by frame and checks each returned rotation against expected angles. The
 * angles build up across frames, so each expectation depends on every earlier call in that test.
 */
using Xunit;

public class CameraballspinnerTests
{
	/// <summary>
	/// Divides z and x by 60 to get roll and pitch, so z=2 means a roll of 2/60.
	/// </summary>
	static void Same(float z, float x, Quaternion ball) => Assert.True((ball - Quaternion.CreateFromYawPitchRoll(0, x / 60, z / 60)).Length() < 1e-5);

	[Fact]
	public void KeysAndAxes()
	{
		Flight flight = new();
		flight.spinner.rotationSpeed = 2;
		Same(2, 0, flight.Frame("left"));
		Same(2, 0, flight.Frame("Camera Heading=-0.5"));
		Same(0, 0, flight.Frame("Camera Heading=1"));
		Same(0, 2, flight.Frame("down"));
		flight.camera.camActive = false;
		Same(0, 2, flight.Frame("up"));
		flight.camera.camActive = true;
		HighLogic.LoadedSceneIsFlight = false;
		Same(0, 2, flight.Frame("up"));
	}

	[Fact]
	public void Mouse()
	{
		Flight flight = new();
		Same(0, 0, flight.Frame("Mouse X=2"));
		Same(2, 0, flight.Frame("mouse 1,Mouse X=2"));
		Same(0, -1, flight.Frame("mouse 1,Mouse X=-2,Mouse Y=1"));
	}

	[Fact]
	public void Reset()
	{
		Flight flight = new();
		flight.Frame("left");
		Same(1 - 5 / 60f, 0, flight.Frame("home"));
	}
}
