// The fighting scene's car choice, the football gates, the menus, XLookAt and XPose.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuAndSceneTests
{
	/// <summary>
	/// Each name is a public field of XFightingScriptIngame, set by reflection below, and is also
	/// the object's name.
	/// </summary>
	static readonly string[] cars = { "XPosche", "XCamaro", "XRealCamaro", "XTanker", "XIceCreamTruck", "XForkLift", "XFireTruck", "XSportJeep", "XTaxi" };

	static GameObject[] Cars ()
	{
		var script = new GameObject("Game").AddComponent<XFightingScriptIngame>();
		// GetField gives null for a name that is not a public field, and SetValue then throws.
		return cars.Select(name => { var car = new GameObject(name); typeof(XFightingScriptIngame).GetField(name).SetValue(script, car); return car; }).ToArray();
	}

	[Fact]
	public void TheSavedCarIsTheOnlyOneShown ()
	{
		Host.NewScene();
		// The file is written directly in the key=value form that PlayerPrefs reads.
		File.WriteAllText("PlayerPrefs.txt", "XSelectedCar=XTaxi\n");
		var shown = Cars();
		Host.Frames(1);
		Assert.Equal(new[] { "XTaxi" }, shown.Where(car => car.activeSelf).Select(car => car.name));

		// With no saved car, every car stays shown.
		Host.NewScene();
		shown = Cars();
		Host.Frames(1);
		Assert.All(shown, car => Assert.True(car.activeSelf));
	}

	[Fact]
	public void AGoalScoresOnBothGatesAndBringsANewBall ()
	{
		Host.NewScene();
		var score = new GameObject("Score").AddComponent<Text>();
		// The template is inactive and Instantiate copies that state and its Untagged tag, so the
		// new ball is expected to be activated, tagged XBall and placed at the template's z of 5.
		var template = new GameObject("NewBall");
		template.AddComponent<SphereCollider>();
		template.transform.position = new Vector3(0, 2, 5);
		template.SetActive(false);
		var ball = new GameObject("Ball") { tag = "XBall" };
		var home = new GameObject("HomeGate");
		var away = new GameObject("AwayGate");
		XGateScript Gate (GameObject gate, bool isHome)
		{
			var script = gate.AddComponent<XGateScript>();
			script.XIsHome = isHome;
			script.XScoreIndicator = score.gameObject;
			script.XExplosion = new GameObject("Explosion");
			script.XNewBall = template;
			script.XBall = ball;
			script.XHomeGate = home;
			script.XAwayGate = away;
			return script;
		}
		var homeGate = Gate(home, true);
		var awayGate = Gate(away, false);

		// A ball in the home gate hides that ball, sets off an explosion and scores for the away
		// side, "0 - 1"; the other gate's XHomeScore is 1 too, so both scripts keep the count.
		home.SendMessage("OnTriggerEnter", ball.AddComponent<SphereCollider>());
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.False(ball.activeSelf);
		Assert.Equal("0 - 1", score.text);
		Assert.Equal(1, awayGate.XHomeScore);
		var newBall = homeGate.XBall;
		Assert.True(newBall.activeSelf);
		Assert.Equal("XBall", newBall.tag);
		Assert.Equal(5, newBall.transform.position.z);

		// Find returns the first match in scene order, so the old explosion goes first for the
		// next Find to see the new one.
		Object.Destroy(GameObject.Find("Explosion(Clone)"));
		newBall.transform.position = new Vector3(7, 0, 0);
		away.SendMessage("OnTriggerEnter", newBall.GetComponent<SphereCollider>());
		Assert.Equal("1 - 1", score.text);
		// The explosion is placed at the ball's position, x = 7.
		Assert.Equal(7, GameObject.Find("Explosion(Clone)").transform.position.x);
	}

	[Fact]
	public void TheKartMenuLoadsItsScenes ()
	{
		Host.NewScene();
		var menu = new GameObject("Menu").AddComponent<XKartRacingMenu>();
		menu.XPlaySprint();
		Assert.Equal("kartemp", Application.loadedLevelName);
		menu.XPlayCircuit();
		Assert.Equal("kartemp2", Application.loadedLevelName);
		menu.XQuitToMain();
		Assert.Equal("XKartRacingMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TheMainMenuShowsCoinsAndLeadsOnByScene ()
	{
		Host.NewScene();
		PlayerPrefs.SetInt("XCoins", 30);
		var menu = new GameObject("Menu").AddComponent<XMainMenuScript>();
		menu.XMainCoinsCounter = new GameObject("Coins");
		var counter = menu.XMainCoinsCounter.AddComponent<Text>();
		Host.Frames(1);
		// The count saved before the menu starts shows after its first frame.
		Assert.Equal("30", counter.text);

		// XStuntPark leads on by the loaded scene: worldcarfightingmenuscene to XCarSelect,
		// carfootballmainmenuscene to carfootballscene2, and kartemp reloads itself.
		foreach (var (scene, next) in new[] { ("worldcarfightingmenuscene", "XCarSelect"), ("carfootballmainmenuscene", "carfootballscene2"), ("kartemp", "kartemp") })
		{
			Application.LoadLevel(scene);
			menu.XStuntPark();
			Assert.Equal(next, Application.loadedLevelName);
		}
	}

	[Fact]
	public void TheCameraLooksAtItsTarget ()
	{
		Host.NewScene();
		var look = new GameObject("Camera").AddComponent<XLookAt>();
		look.target = new GameObject("Car").transform;
		look.target.position = new Vector3(3, 0, 4);
		Host.Frames(1);
		// From the origin to (3, 0, 4) is 5 long, so forward is (0.6, 0, 0.8).
		Assert.Equal(0.6f, look.transform.forward.x, 3);
		Assert.Equal(0.8f, look.transform.forward.z, 3);
	}

	[Fact]
	public void ThePoseIsSetAgainWhenCleared ()
	{
		Host.NewScene();
		var driver = new GameObject("Driver");
		// XPose sits on the parent and the Animator on a child; flags cleared between frames are
		// expected to be set again on the next frame.
		driver.AddComponent<XPose>();
		var model = new GameObject("Model");
		model.transform.parent = driver.transform;
		var animator = model.AddComponent<Animator>();
		Host.Frames(1);
		animator.SetBool("Idling", false);
		animator.SetBool("NonCombat", false);
		Host.Frames(1);
		Assert.True(animator.GetBool("Idling"));
		Assert.True(animator.GetBool("NonCombat"));
	}
}
