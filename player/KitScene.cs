// The side-scroller controls kit (002 btwalk, Script, Project/Assets/Scripts): no scene of the code loads it, the player names it "btwalk".
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		// The kit's buttons: GUITextures hit-tested by the player's scripts (rects in screen pixels, origin bottom left).
		public static readonly Rect WalkLRect = new Rect(20, 20, 100, 100), WalkRRect = new Rect(140, 20, 100, 100), JumpRect = new Rect(904, 20, 100, 100),
			AttackRect = new Rect(784, 20, 100, 100), SkillRect = new Rect(784, 140, 100, 100), SlotRect = new Rect(904, 140, 100, 100);

		[Scene("btwalk")]
		static void Btwalk()
		{
			GameObject cam = MainCamera(new Vector3(0, 10, 0));
			Add<camshake>(cam);

			GUITexture walkL = GuiTexture("walkL", WalkLRect), walkR = GuiTexture("walkR", WalkRRect), jump = GuiTexture("jump", JumpRect);
			GUITexture attack = GuiTexture("attack", AttackRect), skill = GuiTexture("skill", SkillRect), slot = GuiTexture("slot", SlotRect);
			Add<GUIHPslot>(GuiTexture("hpslot", new Rect()).gameObject);
			Add<GUIHpPP>(GuiTexture("hpPP", new Rect()).gameObject);
			Add<GUIArmorPP>(GuiTexture("armorPP", new Rect()).gameObject);

			// What the player's skills and blessing make.
			GameObject fireBall = Prefab("fireball", "Fireball", 1);
			Add<DestroySent>(fireBall);
			GameObject stone = Prefab("stone", null, 0.5f);
			Add<stoneDamage>(stone);
			GameObject hit = Prefab("hit", null, 1.3f);
			Add<triggerDamage>(hit);
			Add<destroy>(hit);
			GameObject bless = Prefab("bless", "Bless", 1);
			Add<Godder>(bless);

			// The ground the downward rays of Btskill, Btwalk and HpPlayer hit: a wide sphere whose top lies 0.6 under the
			// player, clear of its controller (radius 0.5), which the plane y = 0 stops.
			Add<SphereCollider>(Obj("floor", new Vector3(0, -1000.6f, 0)), c => c.radius = 1000);
			GameObject player = Obj("player", Vector3.zero, null, "player");
			Add<CharacterController>(player);
			Add<Animation>(player);
			GameObject body = Obj("body", player), mute = Obj("mute", new Vector3(-1, 1, 0), player);
			Add<MeshRenderer>(body);
			Obj("club", player);
			Obj("bodygod", player);
			GameObject headF = Obj("headF", player);
			Add<MeshRenderer>(headF);
			Add<animateUv>(headF);
			Add<Btwalk>(player, w => { w.walkLButton = walkL; w.walkRButton = walkR; w.jumpButton = jump; });
			Add<Btskill>(player, s => { s.SkButton = skill; s.FireBall = fireBall; s.Stone = stone; s.mute = mute.transform; });
			Add<Btattack>(player, a => { a.AtButton = attack; a.Hit = hit; });
			Add<HpPlayer>(player, h =>
			{
				h.textureroot = body.GetComponent<Renderer>();
				h.textures = new Texture[] { Texture("idle"), Texture("hat"), Texture("hurt") };
				h.Bless = bless; h.soundfx = Prefab("deadsound"); h.heart = "heart";
			});
			Add<GUIslot>(player, g =>
			{
				g.SlotButton = slot; g.searchPlayer = player; g.target = player.transform;
				g.FirePos = new Vector2(10, 30); g.StonePos = new Vector2(70, 30); g.MeatPos = new Vector2(130, 30); g.bag = new Vector2(10, 100);
			});
			Add<GUIitem>(player);

			// The club thrown off: it spins away and is gone after its time.
			GameObject clubDrop = Obj("clubdrop", new Vector3(0, 1, 0));
			Add<dropClub>(clubDrop);
			Add<destroyTime>(clubDrop, d => d.timecount = 1.5f);
		}
	}
}
