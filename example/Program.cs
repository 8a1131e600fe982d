// Builds the car-fighting scene as Unity would load it, plays frames and delivers the collisions
// and touches; the car shown comes from XSelectedCar in PlayerPrefs.txt.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var player = new GameObject("PlayerCar") { tag = "Player" };
player.AddComponent<Rigidbody>();
// Pick-ups react only to a collider on an XCollider-tagged object, so touches go through this
// child; in DamageTests the car's own collider does nothing.
var touch = new GameObject("PlayerTouch") { tag = "XCollider" };
touch.transform.parent = player.transform;
var touchCollider = touch.AddComponent<SphereCollider>();
var damageBar = new GameObject("PlayerDamageBar") { tag = "XPlayerDamageIndicator" };
damageBar.AddComponent<Slider>();
var playerBar = damageBar.AddComponent<ControlBar>();
// These are found by name: the boom and fire come back as "XSmallBoom(Clone)" and
// "XSmallFire(Clone)", and the text stays hidden until the player dies.
new GameObject("XPlayerDestroyed").AddComponent<Text>().enabled = false;
new GameObject("XSmallBoom");
new GameObject("XSmallFire");

var enemy = new GameObject("EnemyCar") { tag = "Enemy" };
enemy.AddComponent<Rigidbody>();
var enemyDamage = enemy.AddComponent<XDamageMe>();
enemyDamage.XMyHpBar = new GameObject("EnemyHpBar");
enemyDamage.XMyHpBar.AddComponent<Slider>();

var game = new GameObject("Game").AddComponent<XFightingScriptIngame>();
var cars = new[] { game.XPosche = new GameObject("XPorsche"), game.XCamaro = new GameObject("XCamaro"),
	game.XRealCamaro = new GameObject("XRealCamaro"), game.XTanker = new GameObject("XTanker"),
	game.XIceCreamTruck = new GameObject("XIceCreamTruck"), game.XForkLift = new GameObject("XForklift"),
	game.XFireTruck = new GameObject("XFireTruck"), game.XSportJeep = new GameObject("XSportJeep"), game.XTaxi = new GameObject("XTaxi") };

GameObject PickUp (string type)
{
	var pickUp = new GameObject(type).AddComponent<XPowerUpScript>();
	pickUp.gameObject.AddComponent<SphereCollider>();
	pickUp.XPowerUpType = type;
	pickUp.XPowerUpObject = new GameObject(type + "Model");
	pickUp.XPowerUpAnouncement = new GameObject(type + "Announcement");
	pickUp.XPowerUpAnouncement.SetActive(false);
	pickUp.XRespawnDelay = 10;
	pickUp.XDisableAnnouncementTimer = 8;
	return pickUp.gameObject;
}
var coin = PickUp("XCoin");
var repair = PickUp("XRepair");

var camera = new GameObject("Camera").AddComponent<XLookAt>();
camera.transform.position = new Vector3(0, 5, -10);
camera.target = player.transform;

GameObject.PlayFrame(0.1f);
// A 10 hit costs nothing, since in DamageTests even 15 costs nothing; there each 40 hit by the
// player costs the enemy 40 and the player 10, so six take 240 and 60 before the repair.
foreach (var speed in new float[] { 10, 40, 40, 40, 40, 40, 40 })
{
	enemy.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, speed), gameObject = player });
}
// In DamageTests a coin adds 10 to XCoins and a repair sets the bar to 200; each then hides its
// model for XRespawnDelay seconds.
coin.SendMessage("OnTriggerEnter", touchCollider);
repair.SendMessage("OnTriggerEnter", touchCollider);
// Sixty frames of 0.1 s make 6 s, which is past the 5.1 s (17 frames of 0.3 s) after which
// DamageTests finds a wreck gone.
for (int frame = 0; frame < 60; frame++) GameObject.PlayFrame(0.1f);

Console.WriteLine("Car shown: " + string.Join(", ", cars.Where(car => car.activeSelf).Select(car => car.name)));
Console.WriteLine("Enemy points: " + enemyDamage.XHitPoints + ", gone: " + !enemy);
Console.WriteLine("Player bar: " + playerBar.XScore + " of " + damageBar.GetComponent<Slider>().maxValue);
Console.WriteLine("Saved coins: " + PlayerPrefs.GetInt("XCoins"));
// With the camera at (0, 5, -10) and the player at the origin, d = (0, -5, 10) and its length is
// about 11.18, so forward is about (0, -0.447, 0.894).
Console.WriteLine("Camera looks along (" + camera.transform.forward.x + ", " + camera.transform.forward.y + ", " + camera.transform.forward.z + ")");
