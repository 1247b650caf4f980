/*
 * Drives one wandering enemy as a timer-based state machine held in the integer zombieState. Start
 * spawns a random model as a child, and every state plays one of that model's animations. Each
 * Update counts down stateChangerCD and, once it drops below zero, draws a weighted random next
 * state; it then plays the current state's clip and moves forward in the moving states.
 * OnTriggerEnter sets the state directly and sets stateChangerCD almost to zero, so the next
 * Update commits the follow-up.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class ZombieBasicBehavior : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// States by their clips in Update: 0 idle, 1 shamble, 2 walk, 3 fall, 4 begin crawl, 5 crawl,
    /// 6 stand up, 7 fall back, after which the object is destroyed, 8 and 9 hit, 10 and 11 attack,
    /// 12 run.
    /// </summary>
    public int zombieState;

    /// <summary>
    /// Left untouched when no branch matches, so it then carries the previous choice.
    /// </summary>
    public int newZombieState;

    public float stateChangerCD;

    /// <summary>
    /// Scratch value: the spawn index in Start, then a percentage draw from 0 to 100 in each
    /// transition.
    /// </summary>
    public float rndNr;

    public BoxCollider myBoxCollider;

    public GameObject blood;

    public int HP;

    public float HPCD;

    public GameObject Zombie;

    public GameObject[] createThis;

    public ZombieBasicBehavior()
    {
        this.HP = 3;
    }

    public virtual void Start()
    {
        stateChangerCD = 3.0f;
        zombieState = 2;
        // Maps Random.value in [0,1] to an index 0..Length-1: with 3 prefabs, 0.5 gives
        // Ceil(1.5)=2, minus 1 is index 1, and 0 is lifted to 1 by Max, giving index 0. An empty
        // array still gives index 0 and throws, so at least one prefab must be set.
        rndNr = Mathf.Max(1, Mathf.Ceil(UnityEngine.Random.value * createThis.Length));
        rndNr -= 1;
        Zombie = ((GameObject)UnityEngine.MonoBehaviour.Instantiate(createThis[(int)(rndNr)], transform.position, transform.rotation));
        Zombie.transform.parent = transform;
    }

    public virtual void Update()
    {
        if (HPCD > 0)
        {
            HPCD = HPCD - UnityEngine.Time.deltaTime;
        }
        stateChangerCD -= UnityEngine.Time.deltaTime;
        if (stateChangerCD >= 0)
        {
        }
        else
        {
            // Default wait of 1.5 to 2.5 seconds; some branches below override it.
            stateChangerCD = 1.5f + UnityEngine.Random.value;
            // zombieState is only reassigned after all these tests, so each test sees the same
            // value and at most one branch acts.
            if (zombieState == 0)
            {
                // From idle: under 20 stays idle, 20 to 30 shambles, above 30 to 60 walks, above
                // 60 runs.
                rndNr = UnityEngine.Random.value * 100;
                if (rndNr < 20)
                {
                    newZombieState = 0;
                }
                if (rndNr >= 20 && rndNr <= 30)
                {
                    newZombieState = 1;
                }
                if (rndNr > 30 && rndNr <= 60)
                {
                    newZombieState = 2;
                }
                if (rndNr > 60 && rndNr <= 100)
                {
                    newZombieState = 12;
                }
            }
            if (zombieState == 1)
            {
                // From shamble: under 20 idle, 20 to 75 stays, above 75 to 80 runs, above 80 to 90
                // walks, above 90 falls.
                rndNr = UnityEngine.Random.value * 100;
                if (rndNr < 20)
                {
                    newZombieState = 0;
                }
                if (rndNr >= 20 && rndNr <= 75)
                {
                    newZombieState = 1;
                }
                if (rndNr > 80 && rndNr <= 90)
                {
                    newZombieState = 2;
                }
                if (rndNr > 90 && rndNr <= 100)
                {
                    newZombieState = 3;
                }
                if (rndNr > 75 && rndNr <= 80)
                {
                    newZombieState = 12;
                }
            }
            if (zombieState == 12)
            {
                rndNr = UnityEngine.Random.value * 100;
                // From run: 20% walk, 55% keep running, 25% fall after 0.5 s; a draw of exactly 0
                // matches no band, so newZombieState keeps its last value.
                if (rndNr > 0 && rndNr <= 20)
                {
                    newZombieState = 2;
                }
                if (rndNr > 20 && rndNr <= 75)
                {
                    newZombieState = 12;
                }
                if (rndNr > 75 && rndNr <= 100)
                {
                    newZombieState = 3;
                    stateChangerCD = 0.5f;
                }
            }
            if (zombieState == 2)
            {
                rndNr = UnityEngine.Random.value * 100;
                if (rndNr < 20)
                {
                    newZombieState = 0;
                }
                if (rndNr >= 20 && rndNr <= 60)
                {
                    newZombieState = 1;
                }
                if (rndNr > 60 && rndNr <= 80)
                {
                    newZombieState = 2;
                }
                if (rndNr > 80 && rndNr <= 90)
                {
                    newZombieState = 12;
                }
                if (rndNr > 90 && rndNr <= 100)
                {
                    newZombieState = 3;
                    stateChangerCD = 0.5f;
                }
            }
            // A fall always leads to beginning a crawl after 0.5 s, which then splits evenly
            // between crawling and standing up; crawling repeats with 90% chance.
            if (zombieState == 3)
            {
                newZombieState = 4;
                stateChangerCD = 0.5f;
            }
            if (zombieState == 4)
            {
                rndNr = UnityEngine.Random.value * 100;
                if (rndNr >= 0 && rndNr <= 50)
                {
                    newZombieState = 5;
                }
                if (rndNr > 50 && rndNr <= 100)
                {
                    newZombieState = 6;
                    stateChangerCD = 1;
                }
            }
            if (zombieState == 5)
            {
                rndNr = UnityEngine.Random.value * 100;
                if (rndNr >= 0 && rndNr <= 90)
                {
                    newZombieState = 5;
                }
                if (rndNr > 90 && rndNr <= 100)
                {
                    newZombieState = 6;
                    stateChangerCD = 1;
                }
            }
            if (zombieState == 6)
            {
                newZombieState = 0;
            }
            if (zombieState == 7)
            {
                // The state keeps itself and the box collider shrinks to zero size; the 10 s wait
                // outlasts the 1.3 s until destruction, so this branch runs once.
                newZombieState = 7;
                myBoxCollider.size = new Vector3(0, 0, 0);
                UnityEngine.Object.Destroy(gameObject, 1.3f);
                stateChangerCD = 10;
            }
            if (zombieState == 8)
            {
                newZombieState = 0;
            }
            if (zombieState == 9)
            {
                newZombieState = 0;
            }
            if (zombieState == 10 || zombieState == 11)
            {
                // Ceil(Random.value*2)+9 gives 10 for values up to 0.5 and 11 above, so the two
                // attacks alternate at random every 0.5 s; exactly 0 gives 9, a hit state that
                // returns to idle.
                newZombieState = ((int)(Mathf.Ceil(UnityEngine.Random.value * 2) + 9));
                stateChangerCD = 0.5f;
            }
            zombieState = newZombieState;
        }
        // Clips are cross-faded only when not already playing, so a running clip is not restarted
        // every frame.
        if (zombieState == 0)
        {
            if (!Zombie.animation.IsPlaying("idle"))
            {
                Zombie.animation.CrossFade("idle", 0.3f);
            }
        }
        if (zombieState == 1)
        {
            // Moves along local z at 1 unit per second through deltaTime; the run state uses 3.
            transform.Translate(0, 0, 1 * UnityEngine.Time.deltaTime);
            if (!Zombie.animation.IsPlaying("shamble"))
            {
                Zombie.animation.CrossFade("shamble", 0.3f);
            }
        }
        if (zombieState == 2)
        {
            transform.Translate(0, 0, 1 * UnityEngine.Time.deltaTime);
            if (!Zombie.animation.IsPlaying("walk"))
            {
                Zombie.animation.CrossFade("walk", 0.3f);
            }
        }
        if (zombieState == 3)
        {
            if (!Zombie.animation.IsPlaying("fallToFace"))
            {
                Zombie.animation.CrossFade("fallToFace", 0.1f);
            }
        }
        if (zombieState == 4)
        {
            if (!Zombie.animation.IsPlaying("beginToCrawl"))
            {
                Zombie.animation.CrossFade("beginToCrawl", 0.1f);
            }
        }
        if (zombieState == 5)
        {
            transform.Translate(0, 0, 1 * UnityEngine.Time.deltaTime);
            if (!Zombie.animation.IsPlaying("crawl"))
            {
                Zombie.animation.CrossFade("crawl", 0.1f);
            }
        }
        if (zombieState == 6)
        {
            if (!Zombie.animation.IsPlaying("standUp"))
            {
                Zombie.animation.CrossFade("standUp", 0.1f);
            }
        }
        if (zombieState == 7)
        {
            if (!Zombie.animation.IsPlaying("fallBack"))
            {
                Zombie.animation.CrossFade("fallBack", 0.1f);
            }
        }
        if (zombieState == 8)
        {
            if (!Zombie.animation.IsPlaying("hit1"))
            {
                Zombie.animation.CrossFade("hit1", 0.1f);
            }
        }
        if (zombieState == 9)
        {
            if (!Zombie.animation.IsPlaying("hit2"))
            {
                Zombie.animation.CrossFade("hit2", 0.1f);
            }
        }
        if (zombieState == 10)
        {
            if (!Zombie.animation.IsPlaying("attack1"))
            {
                Zombie.animation.CrossFade("attack1", 0.1f);
            }
        }
        if (zombieState == 11)
        {
            if (!Zombie.animation.IsPlaying("attack2"))
            {
                Zombie.animation.CrossFade("attack2", 0.1f);
            }
        }
        if (zombieState == 12)
        {
            transform.Translate(0, 0, 3 * UnityEngine.Time.deltaTime);
            if (!Zombie.animation.IsPlaying("run"))
            {
                Zombie.animation.CrossFade("run", 0.3f);
            }
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        float HitCooldown = 0.7f;
        // The state check keeps repeated barrier contacts from resetting an attack; the 0.01 s
        // wait makes the next Update choose attack1 or attack2.
        if (other.tag == "barrier" && zombieState != 10)
        {
            UnityEngine.Debug.Log("Barrier found");
            zombieState = 10;
            stateChangerCD = 0.01f;
        }
        if (other.tag == "explo")
        {
            UnityEngine.MonoBehaviour.Instantiate(blood, transform.position, transform.rotation);
            // The last hit point kills without checking HPCD. Trace: HP 3 drops to 2 and then 1 on
            // two hits at least 0.7 s apart, and the third contact sets state 7.
            if (HP == 1)
            {
                zombieState = 7;
                stateChangerCD = 0.01f;
            }
            if (HP > 1 && HPCD <= 0)
            {
                stateChangerCD = 0.7f;
                // Picks hit state 8 or 9; a draw of exactly 0 gives 7. Until HPCD runs out, later
                // contacts only spawn blood.
                zombieState = ((int)(7 + Mathf.Ceil(UnityEngine.Random.value * 2)));
                HPCD = HitCooldown;
                HP--;
            }
        }
    }
}
