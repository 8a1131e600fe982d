// Collisions, vehicle and player death, and the power-ups, delivered as Unity would.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DamageTests
{
	GameObject player;
	ControlBar playerBar;

	/// <summary>
	/// Every test starts from an empty scene and no PlayerPrefs file, then makes the named and
	/// tagged objects that the damage scripts look for.
	/// </summary>
	void NewScene ()
	{
		Host.NewScene();
		player = new GameObject("Car") { tag = "Player" };
		player.AddComponent<Rigidbody>();
		var bar = new GameObject("DamageBar") { tag = "XPlayerDamageIndicator" };
		bar.AddComponent<Slider>();
		playerBar = bar.AddComponent<ControlBar>();
		new GameObject("XSmallBoom");
		new GameObject("XSmallFire");
		new GameObject("XPlayerDestroyed").AddComponent<Text>().enabled = false;
	}

	static XDamageMe Vehicle (string tag, float hitPoints = 200)
	{
		var vehicle = new GameObject(tag) { tag = tag };
		vehicle.AddComponent<Rigidbody>();
		var damage = vehicle.AddComponent<XDamageMe>();
		damage.XHitPoints = hitPoints;
		damage.XMyHpBar = new GameObject("HpBar");
		damage.XMyHpBar.AddComponent<Slider>();
		return damage;
	}

	static void Hit (XDamageMe target, GameObject by, float speed)
	{
		target.gameObject.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, speed), gameObject = by });
	}

	[Fact]
	public void HitsCostPointsBySpeedAndWhoHits ()
	{
		NewScene();
		playerBar.XScore = 100;
		var enemy = Vehicle("Enemy");
		// 15 is below the speed that costs points, so neither side changes.
		Hit(enemy, player, 15);
		Assert.Equal(200, enemy.XHitPoints);
		Assert.Equal(100, playerBar.XScore);

		// At 40 the enemy loses 40 (200 to 160), and the player hitting it loses a quarter of
		// that, 10 (100 to 90), on both the points and the sliders.
		Hit(enemy, player, 40);
		Assert.Equal(160, enemy.XHitPoints);
		Assert.Equal(160, enemy.XMyHpBar.GetComponent<Slider>().value);
		Assert.Equal(90, playerBar.XScore);
		Assert.Equal(90, playerBar.GetComponent<Slider>().value);

		// A hit by a decoration costs half, 20 (160 to 140).
		Hit(enemy, new GameObject("Rock") { tag = "XDecoration" }, 40);
		Assert.Equal(140, enemy.XHitPoints);

		var decoration = Vehicle("XDecoration", 10);
		// 10 − 40 leaves −30, which is below zero, and the hit decoration's XDestroyTimer is
		// expected at 0.
		Hit(decoration, player, 40);
		Assert.True(decoration.XHitPoints < 0);
		Assert.Equal(0, decoration.XDestroyTimer);
	}

	[Fact]
	public void AVehicleBelowZeroExplodesAndIsDestroyed ()
	{
		NewScene();
		var enemy = Vehicle("Enemy", 30);
		Hit(enemy, player, 40);
		// At 0.3 s a frame, the first frame hides the bar, freezes the body and parents a fire
		// clone; the boom first appears in frame 14, and the car is gone after frame 17.
		Host.Frames(1);
		Assert.False(enemy.XMyHpBar.activeSelf);
		Assert.True(enemy.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(enemy.transform, GameObject.Find("XSmallFire(Clone)").transform.parent);
		Host.Frames(12);
		Assert.Null(GameObject.Find("XSmallBoom(Clone)"));
		Host.Frames(1);
		Assert.NotNull(GameObject.Find("XSmallBoom(Clone)"));
		Assert.True(enemy.gameObject);
		Host.Frames(3);
		Assert.False(enemy.gameObject);

		var wreck = Vehicle("Enemy", 10);
		// With no HP bar, and hit by a decoration for 20 (10 to −10), the car is still expected to
		// go after 17 frames.
		wreck.XMyHpBar = null;
		Hit(wreck, new GameObject("Rock") { tag = "XDecoration" }, 40);
		Host.Frames(17);
		Assert.False(wreck.gameObject);
	}

	[Fact]
	public void ThePlayerDiesWhenLessThanHalfAPointIsLeft ()
	{
		NewScene();
		playerBar.XScore = 10;
		var text = GameObject.Find("XPlayerDestroyed").GetComponent<Text>();
		// A quarter of 38.4 is 9.6, leaving 0.4 of 10; that is below half a point and is asserted
		// as 0.
		Hit(Vehicle("Enemy"), player, 38.4f);
		Assert.Equal(0, playerBar.XScore);
		Host.Frames(1);
		Assert.True(text.enabled);
		Assert.Equal(player.transform, GameObject.Find("XSmallFire(Clone)").transform.parent);
		Assert.True(player.GetComponent<Rigidbody>().isKinematic);
		Host.Frames(16);
		// Assert.False on the object uses its implicit bool, which is false once the object is
		// destroyed.
		Assert.False(player);
	}

	[Fact]
	public void PowerUpsTakeEffectHideAndComeBack ()
	{
		foreach (var type in new[] { "XCoin", "XRepair", "XBomb" })
		{
			NewScene();
			playerBar.XScore = 50;
			var pickUp = new GameObject(type).AddComponent<XPowerUpScript>();
			var collider = pickUp.gameObject.AddComponent<SphereCollider>();
			pickUp.XPowerUpType = type;
			pickUp.XPowerUpObject = new GameObject("Model");
			pickUp.XPowerUpAnouncement = new GameObject("Announcement");
			pickUp.XPowerUpAnouncement.SetActive(false);
			pickUp.XRespawnDelay = 2;
			pickUp.XDisableAnnouncementTimer = 1;

			// The car's own collider is not tagged XCollider, so nothing happens.
			pickUp.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<SphereCollider>());
			Assert.False(pickUp.XPowerUpAnouncement.activeSelf);

			var touch = new GameObject("Touch") { tag = "XCollider" };
			pickUp.gameObject.SendMessage("OnTriggerEnter", touch.AddComponent<SphereCollider>());
			Assert.Equal(type == "XCoin" ? 10 : 0, PlayerPrefs.GetInt("XCoins"));
			Assert.Equal(type == "XRepair" ? 200 : 50, playerBar.XScore);
			Assert.True(pickUp.XPowerUpAnouncement.activeSelf);
			Assert.False(pickUp.XPowerUpObject.activeSelf);
			Assert.False(collider.enabled);

			// At 0.3 s a frame, the announcement (1 s) is still up after 0.9 s and gone at 1.2 s,
			// and by 2.1 s the model and collider (2 s) are back.
			Host.Frames(3);
			Assert.True(pickUp.XPowerUpAnouncement.activeSelf);
			Host.Frames(1);
			Assert.False(pickUp.XPowerUpAnouncement.activeSelf);
			Assert.False(pickUp.XPowerUpObject.activeSelf);
			Host.Frames(3);
			Assert.True(pickUp.XPowerUpObject.activeSelf);
			Assert.True(collider.enabled);
		}
	}
}
