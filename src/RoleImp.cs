/*
 * Enemy subclasses call StartRole, SetWalkSpeed and SetRunSpeed, then AddAnimName for each
 * animation they have and AnimAddOk last; until AnimAddOk, UpdateRole returns at once. StartRole
 * copies the static playerObj, so the player must be assigned before any role starts.
 * ChangeRoleState is the one shown way to switch states, and it clears curAnim and starTime so the
 * next state starts fresh. Damage goes through ApplyDamage to the subclass's Killed, which decides
 * what a hit does.
 */
using UnityEngine;
using System.Collections.Generic;

public enum RoleState {
    Idle, Hide, ReadyFight, Fighting, RandomWalk, FindingPlayer, FindingDestroyObj, FightingDestroyObj,
    FindingEggObj, FightingEggObj, Hited, Die
}

public enum RoleAnim {
    IdleAnim, WalkAnim, ShootAnim, HitedAnim, DieAnim
}

public enum ZType {
    Zombie1, Zombie2, Boss
}

public enum ZMB {
    Zombie, MediumBoss, Boss
}

public delegate void CallbackNoRet<T>(T arg);

/// <summary>
/// The base of the game's enemies. Each frame UpdateRole plays the animation of the role's state
/// through callback and runs that state's AI; the player's shots and grenades arrive in ApplyDamage.
/// Walking states move the agent at walk speed, chasing the player at run speed; fighting and hit
/// states stand still.
/// </summary>
public abstract class RoleImp : MonoBehaviour {

    /// <summary>
    /// Shared by every role; StartRole copies it into towardPlayer, which the line-of-sight test
    /// then uses.
    /// </summary>
    public static Transform playerObj;
    protected const float REACHTARGETDISTANCE = 1.0f;

    public RoleState roleState = RoleState.Idle;
    public CallbackNoRet<string> callback;
    public float fullBlood = 100;
    public float blood;
    public float defense = 1;
    public float attackforce = 10;
    public float attackDistance = 2;
    public float sightDistance = 20;
    public int roleAi = 50;
    public float attackTimeInterval = 1;
    public Transform headObj;
    public GameObject[] hidePoints;

    protected NavMeshAgent man;
    protected Transform towardPlayer;
    protected Vector3 destination;
    protected string curAnim;
    protected float starTime;
    protected float TIMELONG;
    protected int findingPlayerCount;
    protected float beginAttackTime;

    float walkSpeed;
    float runSpeed;
    /// <summary>
    /// Set by AnimAddOk; callback must be assigned by then, because UpdateRole calls it whenever
    /// the state has a named animation.
    /// </summary>
    bool bAnimOk;
    Dictionary<RoleAnim, string> animNames = new Dictionary<RoleAnim, string>();

    protected void StartRole()
    {
        man = GetComponent<NavMeshAgent>();
        towardPlayer = playerObj;
        blood = fullBlood;
    }

    protected void SetWalkSpeed(float speed)
    {
        walkSpeed = speed;
    }

    protected void SetRunSpeed(float speed)
    {
        runSpeed = speed;
    }

    protected void AddAnimName(RoleAnim anim, string animName)
    {
        // A second name for the same animation replaces the first.
        animNames[anim] = animName;
    }

    protected void AnimAddOk()
    {
        bAnimOk = true;
    }

    public void ChangeRoleState(RoleState state)
    {
        roleState = state;
        // Cleared so subclass timers and animation checks begin again in the new state.
        curAnim = null;
        starTime = 0;
    }

    protected void UpdateRole()
    {
        if (!bAnimOk)
            return;
        string anim = StateAnim(roleState);
        if (anim != null)
        {
            // Called every frame the state has a named animation, not only when it changes.
            callback(anim);
            curAnim = anim;
        }
        if (man)
        {
            // Only FindingPlayer runs; every other state, including the standing ones, sets
            // walkSpeed before the Stop below.
            man.speed = roleState == RoleState.FindingPlayer ? runSpeed : walkSpeed;
            if (roleState == RoleState.Fighting || roleState == RoleState.FightingDestroyObj
                || roleState == RoleState.FightingEggObj || roleState == RoleState.Hited)
                man.Stop();
        }
        // Hited and Die have no case, so they only play their animation until something else
        // changes the state.
        switch (roleState)
        {
            case RoleState.Idle: PlayIdleAi(); break;
            case RoleState.Hide: PlayHideAi(); break;
            case RoleState.ReadyFight: PlayReadyFightAi(); break;
            case RoleState.Fighting: PlayFightingAi(); break;
            case RoleState.RandomWalk: PlayRandomWalkAi(); break;
            case RoleState.FindingPlayer: PlayFindingPlayerAi(); break;
            case RoleState.FindingDestroyObj: PlayFindingDestroyAi(); break;
            case RoleState.FightingDestroyObj: PlayFightingDestroyAi(); break;
            case RoleState.FindingEggObj: PlayFindingEggAi(); break;
            case RoleState.FightingEggObj: PlayFightingEggAi(); break;
        }
    }

    /// <summary>
    /// Hide, RandomWalk and the three Finding states fall to WalkAnim; a state whose animation was
    /// never added gives null, and no callback is made.
    /// </summary>
    string StateAnim(RoleState state)
    {
        RoleAnim anim;
        switch (state)
        {
            case RoleState.Idle:
            case RoleState.ReadyFight:
                anim = RoleAnim.IdleAnim;
                break;
            case RoleState.Fighting:
            case RoleState.FightingDestroyObj:
            case RoleState.FightingEggObj:
                anim = RoleAnim.ShootAnim;
                break;
            case RoleState.Hited:
                anim = RoleAnim.HitedAnim;
                break;
            case RoleState.Die:
                anim = RoleAnim.DieAnim;
                break;
            default:
                anim = RoleAnim.WalkAnim;
                break;
        }
        string animName;
        return animNames.TryGetValue(anim, out animName) ? animName : null;
    }

    /// <summary>
    /// A hit from the player's weapon (true on the head) or a grenade; a dead role takes no more.
    /// </summary>
    public void ApplyDamage(bool bHitHead)
    {
        if (roleState == RoleState.Die)
            return;
        Killed(bHitHead);
    }

    /// <summary>
    /// The dead role's colliders take no more shots.
    /// </summary>
    protected void RoleDIe()
    {
        // Only colliders on active children are found.
        foreach (Collider c in GetComponentsInChildren<Collider>())
            c.enabled = false;
    }

    protected bool NearTarget(Transform target)
    {
        return NearTarget(target, attackDistance);
    }

    protected bool NearTarget(Transform target, float distance)
    {
        // A null target is never near; height is ignored.
        return target != null && Distance2Pos(transform.position, target.position) <= distance;
    }

    /// <summary>
    /// The target is within sight, in front, and nothing stands between.
    /// </summary>
    protected bool CanSeeTarget(Transform target)
    {
        Vector3 to = target.position - transform.position;
        // A positive dot product means the target is within ninety degrees either side of the
        // role's facing.
        return to.magnitude <= sightDistance && Vector3.Dot(transform.forward, to) > 0 && NoObstacle();
    }

    protected bool NoObstacle()
    {
        Vector3 eye = headObj.position;
        RaycastHit hit;
        // The ray runs from the head toward towardPlayer, whatever target was passed, and stops at
        // that distance; hitting nothing means the view is clear.
        if (!Physics.Raycast(eye, towardPlayer.position - eye, out hit, Vector3.Distance(eye, towardPlayer.position)))
            return true;
        // A hit on the player's own hierarchy or on this role still counts as a clear view.
        return hit.transform.root == towardPlayer.root || hit.transform.root == transform.root;
    }

    /// <summary>
    /// Turns to face the target; true once facing it.
    /// </summary>
    protected bool TowardTarget(Transform target)
    {
        Vector3 to = target.position - transform.position;
        // Flattening keeps the turn to yaw only, so the role never tilts.
        to.y = 0;
        // Skipped when the target is at the same spot, where the direction would be zero.
        if (to.magnitude > 0.001f)
            transform.rotation = Quaternion.LookRotation(to);
        // The turn is done in one frame, so this is true every time.
        return true;
    }

    protected float Distance2Pos(Vector3 a, Vector3 b)
    {
        // The vectors are copies, so the caller's values keep their heights; (0,5,0) and (3,0,4)
        // give 5.
        a.y = b.y = 0;
        return Vector3.Distance(a, b);
    }

    protected void RandomDestination()
    {
        // A point up to ten units away on each horizontal axis, at the role's current height.
        destination = transform.position + new Vector3(Random.Range(-10f, 10f), 0, Random.Range(-10f, 10f));
    }

    protected abstract void Killed(bool bHitHead);
    protected virtual void PlayIdleAi() { }
    protected virtual void PlayHideAi() { }
    protected virtual void PlayReadyFightAi() { }
    protected virtual void PlayFightingAi() { }
    protected virtual void PlayRandomWalkAi() { }
    protected virtual void PlayFindingPlayerAi() { }
    protected virtual void PlayFindingDestroyAi() { }
    protected virtual void PlayFightingDestroyAi() { }
    protected virtual void PlayFindingEggAi() { }
    protected virtual void PlayFightingEggAi() { }
}
