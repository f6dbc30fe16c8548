/*
 * xUnit tests that drive each game component through the stub engine by setting Input or
 * GUI.clicked, touching objects and stepping frames, then checking positions, velocities, loaded
 * level or console output. The constructor loads level 0, which clears every object, so each test
 * starts from an empty scene. Each Frame advances time by 0.5 s.
 */
using UnityEngine;
using Xunit;

public class Jobs
{
	public Jobs() => Application.LoadLevel(0);

	/// <summary>
	/// The object's name and tag are both set to the given string.
	/// </summary>
	static T Make<T>(string tag) where T : MonoBehaviour, new() => new GameObject(tag) { tag = tag }.AddComponent<T>();

	static void Frame() => GameObject.Frame(.5f);

	[Fact]
	public void Title()
	{
		Make<GuiIntro>("Title");
		GUI.clicked = "Start";
		Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Player()
	{
		var player = Make<PlayerMovement>("Player");
		Input.axes["Vertical"] = 1;
		Input.axes["Horizontal"] = -1;
		Input.buttonsDown.Add("Jump");
		Frame();
		// Both axes at magnitude 1 for one 0.5 s frame are expected to move the player 0.1 on x
		// and z.
		Assert.Equal(new Vector3(-.1f, 0, .1f), player.transform.position);
		Assert.Equal(90, player.transform.eulerAngles.y);
		Assert.Equal(5, player.rigidbody.velocity.y);
		// With vertical velocity reset, a second Jump before touching anything is expected to
		// leave it at 0.
		player.rigidbody.velocity.y = 0;
		Input.axes["Horizontal"] = 1;
		Input.buttonsDown.Add("Jump");
		Frame();
		Assert.Equal(0, player.rigidbody.velocity.y);
		// Opposite Horizontal input over two frames is expected to leave x at -0.05, checked to
		// three decimal places.
		Assert.Equal(-.05f, player.transform.position.x, 3);
		GameObject.Touch(player.gameObject, new GameObject("Ground"));
		Assert.False(player.isJumping);
	}

	[Fact]
	public void Camera()
	{
		var cam = Make<ObjectFollow>("Camera");
		cam.Player = new GameObject("Player").transform;
		cam.distance = Vector3.up;
		cam.isCam = true;
		Frame();
		Assert.Equal(1, cam.transform.position.y);
		// The player drops to y = -2, yet the camera height is expected to stay at 1.
		cam.Player.position.y = -2;
		Frame();
		Assert.Equal(1, cam.transform.position.y);
	}

	[Fact]
	public void Bumper()
	{
		var bumper = Make<CubeBumper>("Bumper").gameObject;
		var player = Make<PlayerMovement>("Player").gameObject;
		var rock = new GameObject("Rock");
		GameObject.Touch(rock, bumper);
		GameObject.Touch(player, bumper);
		Assert.Equal(0, rock.rigidbody.velocity.y);
		Assert.Equal(10, player.rigidbody.velocity.y);
	}

	[Fact]
	public void Falling()
	{
		var cube = Make<CubeFalling>("Falling");
		cube.textures = new[] { new Texture() };
		Frame();
		Assert.Contains(cube.renderer.material.mainTexture, cube.textures);
		GameObject.Touch(Make<PlayerMovement>("Player").gameObject, cube.gameObject);
		Frame();
		Frame();
		Frame();
		// Three frames after the player's touch, the cube is expected to have dropped to y = -0.5.
		Assert.Equal(-.5f, cube.transform.position.y);
		// Placing the cube near y = -10 is expected to remove it within one frame.
		cube.transform.position.y = -9.5f;
		Frame();
		Assert.DoesNotContain(cube.gameObject, GameObject.all);
	}

	[Fact]
	public void Goal()
	{
		var output = new System.IO.StringWriter();
		// GUI.Label and GUI.Box write to the console, so capturing it lets the test check the
		// shown text.
		System.Console.SetOut(output);
		GameObject.Touch(new GameObject("Player"), Make<Congratulation>("Goal").gameObject);
		Frame();
		Assert.Contains("Congratulation!", output.ToString());
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Menu()
	{
		Make<Replay>("Menu").level = 3;
		GUI.clicked = "Restart Level";
		Frame();
		Assert.Equal(3, Application.loadedLevel);
		Make<Replay>("Menu");
		GUI.clicked = "Title Screen";
		Frame();
		Assert.Equal(0, Application.loadedLevel);
	}
}
