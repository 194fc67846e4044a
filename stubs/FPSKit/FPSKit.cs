// Stand-in for the FPS kit (player, camera kick and weapons): it does the kit's part that the scripts
// rely on: the held fire button fires the shown weapon, reloads, grenades, damage, jump and crouch.
using System.Collections;
using UnityEngine;

public class CameraKick : MonoBehaviour
{
	public GameObject weaponObj;
}

/// <summary>Entry n + 1 of weaponOrder is the game's weapon n; entry 0 is the knife.</summary>
public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weaponOrder;

	void Start()
	{
		StartCoroutine(SelectWeapon(GameR.weaponManager.getCurSelectedGun() + 1));
	}

	/// <summary>Shows that entry and hides the rest.</summary>
	public IEnumerator SelectWeapon(int index)
	{
		for (int i = 0; i < weaponOrder.Length; i++)
			weaponOrder[i].SetActive(i == index);
		yield return null;
	}
}

public class WeaponBehavior : MonoBehaviour
{
	public float zoomFOV = 60f;
	public GameObject weaponMesh;
	public float fireRate = 0.1f;
	public float range = 100f;
	public float throwForce = 600f;
	float lastShot = -100f;

	/// <summary>The kit's weapon takes its counts from the game here; this one reads them from the current
	/// weapon at each shot, so there is nothing to take.</summary>
	public void SetAmmo()
	{
	}

	void Update()
	{
		if (GameR.gameState != GameState.GAMEPLAY)
			return;
		PlayUI hud = PlayUI.playUIScript;
		Transform cam = Camera.main.transform;
		Camera.main.fieldOfView = zoomFOV;
		if (hud.bReload)
		{
			hud.bReload = false;
			Reload(GameR.weaponManager.GetCurSelectWeapon());
		}
		if (!FireBtnClick.bPressedFireBtn || Time.time - lastShot < fireRate)
			return;
		lastShot = Time.time;
		if (GameR.weaponManager.getCurSelectedGun() == (int)GUNS.Bomb)
			Throw(cam);
		else if (GameR.weaponManager.GetCurSelectWeapon().bullets > 0)
			Fire(GameR.weaponManager.GetCurSelectWeapon(), cam);
	}

	void Reload(WeaponR wr)
	{
		if (wr.clips <= 0 || wr.bullets >= wr.bulletsPerClip)
			return;
		wr.setClips(wr.clips - 1, false);
		wr.bullets = wr.bulletsPerClip;
		SendMessage("ClipSound", SendMessageOptions.DontRequireReceiver);
	}

	void Fire(WeaponR wr, Transform cam)
	{
		wr.bullets--;
		PlayerR player = PlayerRManager.player;
		player.shootCount++;
		SendMessage("ShootSound", SendMessageOptions.DontRequireReceiver);
		GamePlayR.effectsManager.PlayFireEffect(transform);
		RaycastHit hit;
		if (!Physics.Raycast(cam.position, cam.forward, out hit, range))
			return;
		RoleImp role = hit.collider.GetComponentInParent<RoleImp>();
		if (role != null)
		{
			player.shoothited++;
			GamePlayR.effectsManager.PlayBloodOutEffect(hit.point);
			role.ApplyDamage(hit.transform == role.headObj);
		}
		else
		{
			GamePlayR.effectsManager.PlayHitWallEffect(hit.point);
		}
	}

	/// <summary>Throws the selected grenade once its cooldown (PlayUI's) is over.</summary>
	void Throw(Transform cam)
	{
		PropR grenade = GameR.propManager.getCurSelectedGrenades();
		if (grenade.getCount() <= 0 || Time.time - PlayUI.gStartCoolTime <= PlayUI.gCoolTime)
			return;
		PlayUI.gStartCoolTime = Time.time;
		grenade.setCount(grenade.getCount() - 1, false);
		GameObject bomb = (GameObject)Instantiate(grenade.pref, cam.position + cam.forward, cam.rotation);
		bomb.GetComponent<Rigidbody>().AddForce(cam.forward * throwForce);
	}
}

/// <summary>The player on "PlayerObj": damage ends the round at 0 blood; jump and crouch come from the HUD.</summary>
public class FPSPlayer : MonoBehaviour
{
	public Transform eyes;
	public float standHeight = 0.6f;
	public float crouchHeight = 0.1f;
	public float jumpSpeed = 4f;
	float groundY;
	float upSpeed;
	bool crouched;

	void Start()
	{
		groundY = transform.position.y;
	}

	void Update()
	{
		PlayUI hud = PlayUI.playUIScript;
		if (hud.bJump && transform.position.y <= groundY)
			upSpeed = jumpSpeed;
		if (hud.bCrouch)
		{
			crouched = !crouched;
			eyes.localPosition = new Vector3(0f, crouched ? crouchHeight : standHeight, 0f);
		}
		hud.bJump = hud.bCrouch = hud.bZoom = false;
		if (upSpeed == 0f)
			return;
		Vector3 p = transform.position;
		p.y += upSpeed * Time.deltaTime;
		upSpeed -= 9.81f * Time.deltaTime;
		if (p.y <= groundY)
		{
			p.y = groundY;
			upSpeed = 0f;
		}
		transform.position = p;
	}

	public void ApplyDamage(float damage)
	{
		if (GameR.gameManager.bGameOver)
			return;
		PlayerR player = PlayerRManager.player;
		player.setBlood(player.blood - damage);
		PlayUI.playUIScript.updatePlayData();
		if (player.blood > 0f)
			return;
		player.setBlood(0f);
		GamePlayR.gamePlayR.EndRound(false);
	}
}
