/*
 * Plays the side-scroller kit's btwalk scene through scripted taps and holds. It then counts the
 * lines the kit prints and inspects the player, its components and the kit's static flags. Lines
 * matches whole printed lines only, so counting "fire" leaves "select_fire" out. The tests cover
 * the skill chosen from the bag, the attack it blocks, damage, god mode, death, one tap met by two
 * physics steps, the camera shake and the walk messages.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The side-scroller controls kit in its "btwalk" scene: buttons are GUITextures, taps in GUI pixels (origin top left).
	public class KitTests
	{
		/// <summary>
		/// Shared input scripts, given as taps and holds at GUI pixels; Slot opens the bag and
		/// BagFire picks the fire skill from it.
		/// </summary>
		const string Skill = "tap 834 578", Attack = "tap 834 698", Slot = "hold 954 578 3", BagFire = "tap 547 439", WalkR = "hold 190 698 5";

		/// <summary>
		/// Escapes the text and anchors it to a full line, allowing a trailing \r, over everything
		/// printed since Play.Start.
		/// </summary>
		static int Lines(string text) { return Regex.Matches(Play.Printed, "^" + Regex.Escape(text) + "\r?$", RegexOptions.Multiline).Count; }
		static GameObject Player { get { return Play.Find("player"); } }

		[Fact]
		public void SkillFiresForItsTimeBlockingTheAttackAndDamageLowersHp()
		{
			Play.Start("btwalk");
			Play.Run(Skill);
			Assert.Equal(1, Lines("null"));    // no skill before the bag's choice
			// Once the bag has chosen, Skill prints "fire" once, parents a Fireball to the player,
			// shows headF and clears canfire.
			Play.Run(Slot, BagFire, Skill, "seconds 1");
			Assert.Equal(1, Lines("fire"));
			GameObject ball = GameObject.FindWithTag("Fireball");
			Assert.Equal(Player.transform, ball.transform.parent);
			Assert.True(Play.Find("headF").activeSelf);
			Assert.False(Btattack.canfire);

			Play.Run(Attack);
			Assert.Equal(0, Lines("attack"));

			// Ten seconds after the skill began it is over: the fireball and headF are gone, club
			// is back, and the attack prints once and leaves a hit clone.
			Play.Run("seconds 9");
			Assert.True(GameObject.FindWithTag("Fireball") == null);
			Assert.Null(Play.Find("headF"));
			Assert.NotNull(Play.Find("club"));
			Play.Run(Attack);
			Assert.Equal(1, Lines("attack"));
			Assert.NotNull(Play.Find("hit(Clone)"));

			// ApplyDamage 2.0 brings health down to 4, and the screen dump from the last "box \"\"
			// (x:20," onward has the same count of empty boxes.
			Play.Run("send player ApplyDamage 2.0", "frames 1", "screen");
			Assert.Equal(4, Player.GetComponent<HpPlayer>().health);
			Assert.Equal(4, Regex.Matches(Play.Printed.Substring(Play.Printed.LastIndexOf("box \"\" (x:20,")), "box \"\"").Count);
		}

		[Fact]
		public void DamageEndsTheSkillGodModeBlocksItAndNoHpLeftIsDeath()
		{
			Play.Start("btwalk");
			HpPlayer hp = Player.GetComponent<HpPlayer>();
			// Damage two frames into the skill ends it at once: canfire is true again and health
			// drops from 6 to 5.
			Play.Run(Slot, BagFire, Skill, "frames 2", "send player ApplyDamage 1", "frames 1");
			Assert.True(Btattack.canfire);
			Assert.Equal(5, hp.health);

			// While Goder 5.0 runs, 3 damage changes nothing, bodygod shows and a Bless object
			// exists.
			Play.Run("send player Goder 5.0", "frames 1", "send player ApplyDamage 3");
			Assert.Equal(5, hp.health);
			Assert.True(Play.Find("bodygod").activeSelf);
			Assert.NotNull(GameObject.FindWithTag("Bless"));

			// After the 5 s of god mode, 5 damage takes the last 5 health: Bless goes, Btwalk is
			// removed, time runs at half speed and "dead" plays; a second later the player has
			// sunk to y -0.5.
			Play.Run("seconds 5", "send player ApplyDamage 5", "frames 1");
			Assert.Null(GameObject.FindWithTag("Bless"));
			Assert.Null(Player.GetComponent<Btwalk>());
			Assert.Equal(0.5f, Time.timeScale);
			Assert.True(Player.animation.IsPlaying("dead"));
			Play.Run("seconds 1");
			Assert.Equal(-0.5f, Player.transform.position.y, 2);
		}

		[Fact]
		public void AButtonTakesATapOnceInItsFrameHoweverOftenThePhysicsStepRuns()
		{
			Play.Start("btwalk");
			Play.Run("frames 1");
			Input.touches = new[] { new Touch { position = new Vector2(834, 70), phase = TouchPhase.Began }, new Touch { position = new Vector2(834, 190), phase = TouchPhase.Began } };
			// Both taps begin in the same frame, and the extra FixedUpdate gives that frame a
			// second physics step, yet each button must act once.
			Player.SendMessage("FixedUpdate");    // a second physics step in the taps' frame
			Play.Run("frames 1");
			Input.touches = new Touch[0];
			Assert.Equal(1, Lines("attack"));
			Assert.Equal(1, Lines("null"));
		}

		// The camera shakes a few degrees about where it stood and stands there again once the shake ends.
		[Fact]
		public void CameraShakesAboutItsRotationAndIsRestored()
		{
			Play.Start("btwalk");
			Transform cam = Camera.main.transform;
			Quaternion start = cam.rotation;
			for (int i = 0; i < 30; i++)
			{
				Play.Run("frames 1");
				Quaternion r = cam.rotation;
				Assert.True(System.Math.Abs(r.x * start.x + r.y * start.y + r.z * start.z + r.w * start.w) > 0.995f);    // cos of half the turn: under 11.5 degrees
			}
			// Zero intensity ends the shake, and one frame later the rotation must match the start
			// exactly, compared as text.
			cam.GetComponent<camshake>().shakeInt = 0;
			Play.Run("frames 1");
			Assert.Equal(start.ToString(), cam.rotation.ToString());
		}

		[Fact]
		public void WalkSendsWhatTheProjectHasNoReceiverForAndTheBagChoosesTheSkill()
		{
			Play.Start("btwalk");
			// The hold prints each no-receiver line four times, sets directionhit to 1 and turns
			// the player to 180 degrees; directionhit is static and outlives the scene, so the
			// test writes -1 to it.
			Play.Run(WalkR);
			Assert.Equal(4, Lines("SendMessage Acontrol has no receiver!"));
			Assert.Equal(4, Lines("SendMessage Dcontrol has no receiver!"));
			Assert.Equal(1, Btwalk.directionhit);
			Assert.Equal(180, Player.transform.eulerAngles.y, 0);
			Btwalk.directionhit = -1;

			Play.Run(Slot);
			Assert.True(Player.GetComponent<GUIslot>().showBag);
			Play.Run(BagFire);
			Assert.Equal(1, Lines("select_fire"));
			// Choosing fire prints select_fire, sets skill to 3 and closes the bag.
			Assert.Equal(3, Player.GetComponent<Btskill>().skill);
			Assert.False(Player.GetComponent<GUIslot>().showBag);
			Assert.DoesNotContain(Play.Printed.Split('\n'), l => l.Contains("Exception"));
		}
	}
}
