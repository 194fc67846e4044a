// The scene builders' common part: they make each scene's objects as the editor saved them, with
// blank art and sound. Scene 0 ("UI2") is the menu; scenes 1 to 4 are the maps, all built alike. Aim and
// Walk are the player's drag and joystick.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.Register(0, "UI2", MenuScene.Build);
		for (int i = 1; i <= 4; i++)
			Host.Register(i, "Map" + i, PlayScene.Build);
	}

	/// <summary>The object at the path below parent, made with any missing parts.</summary>
	public static GameObject Go(Transform parent, string path)
	{
		Transform t = parent;
		foreach (string part in path.Split('/'))
		{
			Transform next = t.Find(part);
			if (next == null)
			{
				next = new GameObject(part).transform;
				next.parent = t;
				next.localPosition = Vector3.zero;
				next.localRotation = Quaternion.identity;
			}
			t = next;
		}
		return t.gameObject;
	}

	public static T Add<T>(Transform parent, string path) where T : Component
	{
		GameObject go = Go(parent, path);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	public static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	public static UILabel Label(Transform parent, string path, string text = "")
	{
		UILabel label = Add<UILabel>(parent, path);
		label.text = text;
		return label;
	}

	public static void Labels(Transform parent, params string[] paths)
	{
		foreach (string path in paths)
			Label(parent, path);
	}

	public static UISprite Sprite(Transform parent, string path, UIAtlas atlas)
	{
		UISprite sprite = Add<UISprite>(parent, path);
		sprite.atlas = atlas;
		sprite.spriteName = "ak47_gold";
		return sprite;
	}

	public static UISlider Slider(Transform parent, string path, float value, EventDelegate.Callback onChange = null)
	{
		UISlider slider = Add<UISlider>(parent, path);
		slider.value = value;
		if (onChange != null)
			slider.onChange.Add(new EventDelegate(onChange));
		return slider;
	}

	/// <summary>A button whose click runs the handler, as its UIButton's On Click list holds it.</summary>
	public static GameObject Button(Transform parent, string path, EventDelegate.Callback onClick)
	{
		UIButton button = Add<UIButton>(parent, path);
		button.onClick.Add(new EventDelegate(onClick));
		return button.gameObject;
	}

	public static void Buttons(Transform parent, EventDelegate.Callback onClick, params string[] paths)
	{
		foreach (string path in paths)
			Button(parent, path, onClick);
	}

	/// <summary>Every sound field of the component gets blank clips of one second.</summary>
	public static void Sounds(Component component)
	{
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.FieldType == typeof(AudioClip))
				f.SetValue(component, Clip(f.Name));
			else if (f.FieldType == typeof(AudioClip[]))
				f.SetValue(component, new AudioClip[] { Clip(f.Name + "1"), Clip(f.Name + "2") });
		}
	}

	static AudioClip Clip(string name)
	{
		return AudioClip.Create(name, 44100, 1, 44100, false);
	}

	/// <summary>The UI atlas: a blank sprite for "ak47_gold" and for each weapon and prop, guns of
	/// differing widths.</summary>
	public static UIAtlas Atlas()
	{
		UIAtlas atlas = Host.MakePrefab(new GameObject("Atlas")).AddComponent<UIAtlas>();
		for (int i = 0; i <= (int)GUNS.Bomb; i++)
			atlas.spriteList.Add(new UISpriteData { name = GameR.weaponManager.GetWeapon(i).spriteName, width = 200 - 10 * i, height = 80 });
		PropManager props = GameR.propManager;
		foreach (PropR prop in new PropR[] { props.getMedical(), props.getDecoy(), props.getGrenade(0), props.getGrenade(1), props.getGrenade(2),
			props.getGlove(0), props.getGlove(1), props.getGlove(2), props.getArmor(0), props.getArmor(1), props.getArmor(2) })
			atlas.spriteList.Add(new UISpriteData { name = prop.spriteName, width = 64, height = 64 });
		return atlas;
	}

	/// <summary>What both scenes hold: the coin shop, the new player's gift, messages and rewarded videos.</summary>
	public static void Common(GameObject ui, Transform panels, EventDelegate.Callback route)
	{
		ShopCoinsUI coinShop = ui.AddComponent<ShopCoinsUI>();
		coinShop.shopCoinsUI = Go(panels, "Shop");
		Buttons(panels, route, "Shop/Close", "Shop/Shop/item1/buy", "Shop/WatchVideo");
		Labels(panels, "Shop/WatchVideo/Label", "Shop/Shop/FreeCoinsBtn/Label");
		NewPGiftUI gift = ui.AddComponent<NewPGiftUI>();
		gift.panel = Go(panels, "NewPGift");
		Button(panels, "NewPGift/Close", route);
		ui.AddComponent<ShowMessage>().label = Label(panels, "Message");
		ui.AddComponent<UnityAds>();
	}

	/// <summary>Turns the player and the camera to face the object (its collider's centre, if it has one).</summary>
	public static void Aim(GameObject target)
	{
		Transform cam = Camera.main.transform;
		Collider c = target.GetComponent<Collider>();
		Vector3 d = (c != null ? target.transform.TransformPoint(c.center) : target.transform.position) - cam.position;
		cam.parent.rotation = Quaternion.LookRotation(new Vector3(d.x, 0f, d.z));
		cam.rotation = Quaternion.LookRotation(d);
	}

	/// <summary>One frame's walk of the player towards the object; true once beside it.</summary>
	public static bool Walk(GameObject target, float dt)
	{
		Transform player = PlayerRManager.player.playerController.transform;
		Vector3 d = target.transform.position - player.position;
		d.y = 0f;
		if (d.magnitude <= 1f)
			return true;
		player.position += d * (Math.Min(d.magnitude, 4f * dt) / d.magnitude);
		return false;
	}
}
