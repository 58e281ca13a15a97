/*
 * Runs the drag-and-drop puzzle steps of several farm and jungle scenes. When the object carrying
 * this component enters a trigger, OnTriggerEnter compares this object's name or tag with the
 * other collider's name or tag and runs the step for that pair. A typical step plays a sound,
 * turns off both colliders so the pair cannot fire twice, hides the dragged sprite, shows the
 * placed sprite, plays particles and hides the "hand" hint. Progress lives in counters and flags
 * on GameManager.Instance, shared by every instance of this script. When a counter reaches an
 * exact value, the step starts a coroutine by name on a scene controller such as horse_fence,
 * CleanGarden, Fruits, JungleScenes or makefood.
 */
using UnityEngine;





/// <summary>
/// The class has no fields. Everything it reads or changes sits on GameManager.Instance or on scene
/// objects looked up by name at the moment of contact. GameObject.Find only returns active objects,
/// so every name a step uses must belong to an active object when that step runs, or the chained
/// GetComponent call throws.
/// </summary>
public class Colliderscript : MonoBehaviour {



    /// <summary>
    /// Left empty. Nothing is cached at start, which is why each step looks up its objects with
    /// GameObject.Find when it fires.
    /// </summary>
    void Start () {

		

	}


    /// <summary>
    /// Unity calls this when another collider enters this object's trigger, which needs a Rigidbody
    /// on one of the two. The tests below are separate ifs, not an else chain, so every branch
    /// whose condition holds runs for the same contact. gameObject is the holder of this script and
    /// other is what it touched. If both objects carry the script, each gets its own call with the
    /// roles swapped, and a branch fires only where its first name matches this object.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        //stone
        if (gameObject.transform.name == "stone1" && other.transform.name == "stone1a")
        {
            // stone1 dropped on stone1a: the placed copy stone1a becomes visible and the loose
            // stone hides. Turning off both BoxColliders stops a later entry from running this
            // branch again and counting the stone twice.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            // Hiding the hand sprite here, as nearly every step below does, removes the pointer
            // hint as soon as a placement succeeds.
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // ctr is a shared counter. The other stones, the garden tool and the two dig steps
            // also raise it, so its value depends on which steps ran before. No stone total is
            // tested here.
            GameManager.Instance.ctr += 1;
            Debug.Log("ct:" + GameManager.Instance.ctr);
        }
        if (gameObject.transform.name == "stone2" && other.transform.name == "stone2a")
        {
            // Same placement for stone2 on stone2a, with the same pick sound, Gud particles and
            // ctr increment as stone1.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr += 1;
            Debug.Log("ct:" + GameManager.Instance.ctr);
        }
        if (gameObject.transform.name == "stone3" && other.transform.name == "stone3a")
        {
            // Same placement for stone3 on stone3a.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr += 1;
            Debug.Log("ct:" + GameManager.Instance.ctr);
        }
        if (gameObject.transform.name == "stone4" && other.transform.name == "stone4a")
        {
            // Same placement for stone4 on stone4a. Once all four stones are placed, ctr has grown
            // by four from the value it held before the first one.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.ctr += 1;
            Debug.Log("ct:" + GameManager.Instance.ctr);
        }
        //stick
        if (gameObject.transform.name == "stick" && other.transform.name == "stick1")
        {
            // stick placed on stick1: the usual swap plays the Gud1 particles instead of Gud. It
            // then activates the rodbtn object referenced by the JungleScenes component on
            // FillRoad. SetActive(true) works on an inactive rodbtn because the object comes from
            // that field, not from GameObject.Find.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("FillRoad").GetComponent<JungleScenes>().rodbtn.SetActive(true);
        }
        //tiger
        if (gameObject.transform.name == "tiger" && other.transform.name == "tiger2")
        {
            // tiger dropped on tiger2: the tigerS sound plays, and tiger, head, tail and netfront
            // are hidden while tiger2, head2 and tail2 are shown. Gud2 then plays and the step
            // prepares the cage.
            GameObject.Find("tigerS").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tiger").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("head").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tail").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("netfront").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("head2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tail2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
            // With sortingOrder 12, cage_front draws above sprites of lower order in its sorting
            // layer. It then slides to local (0.04, 0) over 2 seconds at constant speed.
            GameObject.Find("cage_front").GetComponent<SpriteRenderer>().sortingOrder = 12;
            iTween.MoveTo(GameObject.Find("cage_front"), iTween.Hash("x", 0.04f, "y", 0, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
            // Cage becomes draggable here, and Cage2's collider is switched on. The Cage branch
            // below depends on that collider, so it can only trigger after this tiger step.
            GameObject.Find("Cage").AddComponent<Drag>();
            GameObject.Find("Cage2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.transform.name == "Cage" && other.transform.name == "Cage2")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            // 13 draws tyre2 one step above the order 12 that the tiger step gave cage_front.
            GameObject.Find("tyre2").GetComponent<SpriteRenderer>().sortingOrder = 13;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // The caged tiger's pieces are hidden and their a-variants (cage_front2, tiger2a,
            // head2a, tail2a) are shown. Every one of these names must be found as an active
            // object at this moment.
            GameObject.Find("cage_front").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tiger2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("head2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tail2").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cage_front2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tiger2a").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("head2a").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tail2a").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud5").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // stick1 is reparented under ch1a so it follows ch1a's transform from now on. This
            // happens before walktoCar is started, so stick1 is already attached when that
            // coroutine's first section runs.
            GameObject.Find("stick1").transform.parent = GameObject.Find("ch1a").transform;
            GameObject.Find("FillRoad").GetComponent<JungleScenes>().StartCoroutine("walktoCar");
        }
        if (gameObject.transform.name == "tree2" && other.transform.name == "tree2a")
        {
            // tree2 on tree2a uses the usual swap with the Gud3 particles. It adds to
            // GameManager.Instance.count, a counter separate from ctr that the melon steps also
            // raise.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.count += 1;
        }
        if (gameObject.transform.name == "tree3" && other.transform.name == "tree3a")
        {
            // Same as tree2, for tree3 on tree3a, with the Gud4 particles.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.count += 1;
        }
        //clean garden
        if (gameObject.transform.name == "tool" && other.transform.tag == "leafs")
        {
            GameObject.Find("toolS").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // ctr is read here before the increment below. l1 grows when a leaf is cleared with
            // ctr at 9 or 24 on entry, l2 at 10 or 25, l3 at 12 or 27, l4 at 13 or 28 and l5 at 15
            // or 30. Values such as 11 or 14 grow nothing.
            if (GameManager.Instance.ctr == 9 || GameManager.Instance.ctr == 24)
            {
                iTween.ScaleTo(GameObject.Find("l1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            if (GameManager.Instance.ctr == 10 || GameManager.Instance.ctr == 25)
            {
                iTween.ScaleTo(GameObject.Find("l2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            if (GameManager.Instance.ctr == 12 || GameManager.Instance.ctr == 27)
            {
                iTween.ScaleTo(GameObject.Find("l3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            if (GameManager.Instance.ctr == 13 || GameManager.Instance.ctr == 28)
            {
                iTween.ScaleTo(GameObject.Find("l4"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            if (GameManager.Instance.ctr == 15 || GameManager.Instance.ctr == 30)
            {
                iTween.ScaleTo(GameObject.Find("l5"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            }



            // After the increment, ctr is tested against 16 and 33. Example: a leaf cleared with
            // ctr at 15 first grows l5, then ctr becomes 16, the tool sound stops and movbtn
            // slides to local y -277. The tests use ==, so a count that skips past 16 or 33 never
            // triggers them.
            GameManager.Instance.ctr++;
            if (GameManager.Instance.ctr == 16)
            {
                GameObject.Find("toolS").GetComponent<AudioSource>().Stop();
                iTween.MoveTo(GameObject.Find("movbtn"), iTween.Hash("y", -277f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            }
            if (GameManager.Instance.ctr == 33)
            {
                // At 33 the tool's Drag component is destroyed so it can no longer be dragged. The
                // tool then glides to local (7.55, -2.71), its sound stops and CleanGarden's
                // move_things coroutine starts.
                GameObject.Destroy(gameObject.GetComponent<Drag>());
                iTween.MoveTo(gameObject, iTween.Hash("x", 7.55f, "y", -2.71f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("toolS").GetComponent<AudioSource>().Stop();
                GameObject.Find("CleanGarden").GetComponent<CleanGarden>().StartCoroutine("move_things");
            }

            Debug.Log("ct:" + GameManager.Instance.ctr);
        }
        if (gameObject.transform.name == "sponge" && other.transform.tag == "bubbles")
        {
            // The sponge also matches bubbles by tag. Each bubble's collider goes off and its
            // sprite is shown, so each bubble counts once in bubbleno, the counter shared with the
            // sponge2 and pipe steps.
            GameObject.Find("spongeS").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.bubbleno++;
            Debug.Log("bubble:" + GameManager.Instance.bubbleno);
            // Only the contact that makes bubbleno exactly 16 finishes this step. The sponge loses
            // Drag, moves to local (7.96, -2.44) over 2 seconds, stops its sound and starts
            // CleanGarden's move_sponge.
            if (GameManager.Instance.bubbleno == 16)
            {
                GameObject.Destroy(gameObject.GetComponent<Drag>());
                iTween.MoveTo(gameObject, iTween.Hash("x", 7.96f, "y", -2.44f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("spongeS").GetComponent<AudioSource>().Stop();
                GameObject.Find("CleanGarden").GetComponent<CleanGarden>().StartCoroutine("move_sponge");
            }
        }

        //BatheCalf
        if (gameObject.transform.name == "bucket_w" && other.transform.name == "bucket2")
        {
            // bucket_w on bucket2: the usual swap with the Gud1 particles, then the object named
            // next slides to local y 166 over one second. No counter is involved, so a single drop
            // completes this step.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 166f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        }

        if (gameObject.transform.name == "h_r" && other.transform.tag == "sticks")
        {
            // h_r on any object tagged sticks: a swap with no sound or particles, then
            // horse_fence's Active_stick coroutine starts on makefence. The log only reports ctr,
            // which this step leaves unchanged.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("Active_stick");
            Debug.Log("ct:" + GameManager.Instance.ctr);
        }


        if (gameObject.transform.name == "v_f" && other.transform.tag == "stick2")
        {
            // v_f on an object tagged stick2 repeats the h_r step but starts Active_stick2.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("Active_stick2");
            Debug.Log("ct:" + GameManager.Instance.ctr);
        }

        if (gameObject.transform.name == "hammer_go" && other.transform.tag == "bolts")
        {
            // Hammer on a bolt: the hammer on horse_fence is rotated to z 0 and moved next to the
            // bolt. A ping-pong rotation to z 52 then repeats the swing while the bolt shrinks to
            // nothing over 3 seconds. The two RotateTo calls are separated by their delays of 0.1
            // s and 0.3 s.
            Debug.Log("In hammer coll");
            iTween.RotateTo(GameObject.Find("makefence").GetComponent<horse_fence>().hammer,
                iTween.Hash("z", 0, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear));
            // The target is offset from the bolt's local position. Example: a bolt at local (2.00,
            // 1.00) sends the hammer to (0.95, 0.64) over one second.
            iTween.MoveTo(GameObject.Find("makefence").GetComponent<horse_fence>().hammer,
                iTween.Hash("x", other.gameObject.transform.localPosition.x - 1.05, "y", other.gameObject.transform.localPosition.y - 0.36, "time", 1f, "islocal",
                true, "easetype", iTween.EaseType.linear));
            GameObject.Find("hamS").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            //hammer animation
            iTween.RotateTo(GameObject.Find("makefence").GetComponent<horse_fence>().hammer,
                iTween.Hash("z", 52, "time", 0.2f, "delay", 0.3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
            // The hammer's Drag is destroyed so it cannot be dragged while the swing plays.
            // horse_fence's AttachDragtoHammer coroutine is started right after.
            GameObject.Destroy(GameObject.Find("makefence").GetComponent<horse_fence>().hammer.GetComponent<Drag>());
            GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("AttachDragtoHammer");
        }



            if (gameObject.transform.name == "sponge2" && other.transform.tag == "bubbles")
        {
            // sponge2 counts bubbles into the same bubbleno as the garden sponge and shows each
            // bubble's sprite, but it plays spongS and finishes at a different count.
            GameObject.Find("spongS").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.bubbleno++;
            Debug.Log("bubble:" + GameManager.Instance.bubbleno);
            // The contact that makes bubbleno exactly 20 removes sponge2's Drag, moves it to local
            // (0, 0.41), stops spongS and starts horse_fence's move_tub.
            if (GameManager.Instance.bubbleno == 20)
            {
                GameObject.Destroy(gameObject.GetComponent<Drag>());
                iTween.MoveTo(gameObject, iTween.Hash("x",0f, "y",0.41f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("spongS").GetComponent<AudioSource>().Stop();
                GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("move_tub");
            }
        }


        if (gameObject.transform.name == "pipe_f" && other.transform.tag == "bubbles")
        {
            // pipe_f washes bubbles away. Unlike the sponges it hides each bubble's sprite, and it
            // plays shower_particl1 and waterS on every contact before counting into bubbleno.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("waterS").GetComponent<AudioSource>().Play();
            GameManager.Instance.bubbleno++;
            // mud grows in two stages during washing: to scale 1 at bubbleno 10 and to 2 at 18,
            // each over 2 seconds. At 20 the object named pipe, not pipe_f itself, loses Drag and
            // returns to local (5.46, -0.86), and horse_fence's move_pipe starts.
            if (GameManager.Instance.bubbleno == 10)
            {
                iTween.ScaleTo(GameObject.Find("mud"), iTween.Hash("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear));
            }
            if (GameManager.Instance.bubbleno == 18)
            {
                iTween.ScaleTo(GameObject.Find("mud"), iTween.Hash("x", 2f, "y", 2f, "time", 2f, "easetype", iTween.EaseType.linear));

            }

            if (GameManager.Instance.bubbleno == 20)
            {
                GameObject.Destroy(GameObject.Find("pipe").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("x", 5.46f, "y", -0.86f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("move_pipe");
            }
            Debug.Log("bubble:" + GameManager.Instance.bubbleno);
        }
        if (gameObject.transform.name == "pipe_go" && other.transform.tag == "bubbles")
        {
            // pipe_go hides and counts bubbles the same way. It finishes at exactly 16 by moving
            // pipe_g to local (11.29, -2.46) and starting CleanGarden's move_pipe, a coroutine
            // with the same name but on a different component from the one pipe_f uses.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.bubbleno++;
            if (GameManager.Instance.bubbleno == 16)
            {
                GameObject.Destroy(GameObject.Find("pipe_g").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("pipe_g"), iTween.Hash("x", 11.29f, "y", -2.46f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("CleanGarden").GetComponent<CleanGarden>().StartCoroutine("move_pipe");
            }
            Debug.Log("bubble:" + GameManager.Instance.bubbleno);
        }
        if (gameObject.transform.name == "pipe_f" && other.transform.tag == "drops")
        {
            // Under either pipe, a drop loses its collider and grows to scale 1 over one second.
            // Drops carry the same tag the towel steps below match.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.transform.name == "pipe_go" && other.transform.tag == "drops")
        {
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (gameObject.transform.name == "towel" && other.transform.tag == "drops")
        {
            // The towel wipes a drop: it shrinks the drop to zero and counts it in dropno. The
            // contact that makes dropno exactly 5 starts horse_fence's play_Cleanparticle.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.dropno++;
            if (GameManager.Instance.dropno == 5)
            {
                GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("play_Cleanparticle");
            }
            Debug.Log("bubble:" + GameManager.Instance.bubbleno);
        }
        if (gameObject.transform.name == "towel1" && other.transform.tag == "drops")
        {
            // towel1 does the same but starts play_Cleanparticle on CleanGarden. Which controller
            // finishes the wiping depends on whether the towel or towel1 object is used.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.dropno++;
            if (GameManager.Instance.dropno == 5)
            {
                GameObject.Find("CleanGarden").GetComponent<CleanGarden>().StartCoroutine("play_Cleanparticle");
            }
            Debug.Log("bubble:" + GameManager.Instance.bubbleno);
        }
        //for milking
        if (gameObject.transform.name == "mp_go1" && other.transform.name == "cowGo1")
        {
            // Attaching a milk pipe to its cow turns off both colliders and destroys that pipe's
            // Drag so it stays put. dropno counts attachments; if it starts at 0, the first
            // attachment makes it 1 and the second makes it 2.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Destroy(GameObject.Find("milkPipe").GetComponent<Drag>());
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.dropno += 1;
            if (GameManager.Instance.dropno == 2)
            {
                GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("get_milk");
            }
        }
        //for milking
        if (gameObject.transform.name == "mp_go2" && other.transform.name == "cowGo2")
        {
            // The second pipe mirrors the first. Both branches test dropno == 2, so get_milk
            // starts once, on whichever attachment comes second.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Destroy(GameObject.Find("milkPipe2").GetComponent<Drag>());
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.dropno += 1;
            if (GameManager.Instance.dropno == 2)
            {
                GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("get_milk");
            }
        }
        if (gameObject.transform.name == "goatFood" && other.transform.name == "goatFood2")
        {
            // After the goat food swap, the four goats snap to scale 0.6 in 0.1 s; goat1 and goat3
            // get x -0.6, which mirrors their sprites. Each goat then walks to a world position
            // over 6 seconds (these tweens have no islocal), and horse_fence's StopAnimator
            // starts.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(GameObject.Find("goat1"), iTween.Hash("x", -0.6f, "y", 0.6f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("goat2"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("goat3"), iTween.Hash("x", -0.6f, "y", 0.6f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("goat4"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.1f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("goat2"), iTween.Hash("x", -1.11f, "y", 0.5f, "time", 6f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("goat1"), iTween.Hash("x", 1.87f, "y", 0.32f, "time", 6f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("goat4"), iTween.Hash("x", -1.43f, "y", 0.16f, "time", 6f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("goat3"), iTween.Hash("x", 2.22f, "y", -0.13f, "time", 6f, "easetype", iTween.EaseType.linear));
            GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("StopAnimator");
        }








        //Dot connect
        //pen
        if (gameObject.transform.name == "pen_go" && other.transform.tag == "dots")
        {
            // The pen connects dots matched by tag: each dot loses its collider, shows its sprite
            // and adds one to dotno. blocks selects the active drawing: 1 uses upperpart2 and
            // upperpdots, 2 middlep1a and middledots, 3 window1 and win_dots, 4 door1 and
            // door_dots.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.dotno++;
            // When dotno reaches that block's target, the finished piece is shown and made
            // draggable, and the block's dots are deactivated. Each loop bound is one more than
            // its target (56 for 55, 41 for 40, 20 for 19), so each horse_fence array must hold at
            // least that many entries or indexing throws.
            if (GameManager.Instance.blocks == 1 && GameManager.Instance.dotno == 55)
            {
                GameObject.Find("upperpart2").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("upperpart2").AddComponent<Drag>();

                for (int i = 0; i < 56; i++)
                {
                    GameObject.Find("makefence").GetComponent<horse_fence>().upperpdots[i].SetActive(false);
                }
            }
            else if (GameManager.Instance.blocks == 2 && GameManager.Instance.dotno == 40)
            {
                GameObject.Find("middlep1a").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("middlep1a").AddComponent<Drag>();
                for (int i = 0; i < 41; i++)
                {
                    GameObject.Find("makefence").GetComponent<horse_fence>().middledots[i].SetActive(false);
                }
            }
            else if (GameManager.Instance.blocks == 3 && GameManager.Instance.dotno == 19)
            {
                GameObject.Find("window1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("window1").AddComponent<Drag>();
                for (int i = 0; i < 20; i++)
                {
                    GameObject.Find("makefence").GetComponent<horse_fence>().win_dots[i].SetActive(false);
                }
            }
            else if (GameManager.Instance.blocks == 4 && GameManager.Instance.dotno == 40)
            {
                GameObject.Find("door1").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("door1").AddComponent<Drag>();
                for (int i = 0; i < 41; i++)
                {
                    GameObject.Find("makefence").GetComponent<horse_fence>().door_dots[i].SetActive(false);
                }
            }
        }


        //pen with upper part
        if (gameObject.transform.name == "upperpart2" && other.transform.name == "upperpart3")
        {
            // upperpart2 dropped on upperpart3 completes block 1. blocks becomes 2 and dotno
            // restarts at 0 so the middle drawing counts from zero. middlep1a and the 41 middle
            // dots get their colliders back, which the pen needs in order to hit them.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.blocks++;
            GameManager.Instance.dotno = 0;
            GameObject.Find("middlep1a").GetComponent<BoxCollider>().enabled = true;
            for (int j = 0; j < 41; j++)
            {
                GameObject.Find("makefence").GetComponent<horse_fence>().middledots[j].GetComponent<BoxCollider>().enabled = true;
            }
            GameObject.Find("grabPencil").GetComponent<AudioSource>().Play();
        }

        //pen with middle part
        if (gameObject.transform.name == "middlep1a" && other.transform.name == "middlepart3")
        {
            // Same hand-off from block 2 to block 3: blocks is raised, dotno is reset, and window1
            // and the 20 window dots become hittable.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.blocks++;
            GameObject.Find("window1").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.dotno = 0;
            for (int k = 0; k < 20; k++)
            {
                GameObject.Find("makefence").GetComponent<horse_fence>().win_dots[k].GetComponent<BoxCollider>().enabled = true;
            }
            GameObject.Find("grabPencil").GetComponent<AudioSource>().Play();

        }

        //middle part with window
        if (gameObject.transform.name == "window1" && other.transform.name == "window3")
        {
            // Hand-off from block 3 to block 4: door1 and the 41 door dots become hittable. The
            // door step below leaves blocks unchanged and ends the drawing by starting make_home.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.blocks++;

            GameManager.Instance.dotno = 0;
            GameObject.Find("door1").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.dotno = 0;
            for (int k = 0; k < 41; k++)
            {
                GameObject.Find("makefence").GetComponent<horse_fence>().door_dots[k].GetComponent<BoxCollider>().enabled = true;
            }
            GameObject.Find("grabPencil").GetComponent<AudioSource>().Play();
        }

        //middle part with door
        if (gameObject.transform.name == "door1" && other.transform.name == "door3")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("makefence").GetComponent<horse_fence>().StartCoroutine("make_home");
        }


        //upper with middle
        if (gameObject.transform.name == "upperpart3" && other.transform.name == "upperpart")
        {
            // upperpart3 on upperpart is one link of the assembly chain. After the usual swap, it
            // readies window3: Drag is added, its collider is turned on, and it pulses between its
            // scale and 1.2 every second with ping-pong looping.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("window3").AddComponent<Drag>();
            iTween.ScaleTo(GameObject.Find("window3"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("window3").GetComponent<BoxCollider>().enabled = true;
        }

        //middle with lower
        if (gameObject.transform.name == "middlepart3" && other.transform.name == "middlep1")
        {
            // middlepart3 on middlep1 is the first link of the chain. It readies upperpart3 for
            // the step above, so assembly runs middle, upper, window, door no matter how these
            // branches are ordered in the method.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("upperpart3").AddComponent<Drag>();
            iTween.ScaleTo(GameObject.Find("upperpart3"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("upperpart3").GetComponent<BoxCollider>().enabled = true;
        }

        //window with middle
        if (gameObject.transform.name == "window3" && other.transform.name == "window")
        {
            // window3 on window readies door3, the piece for the last link, in the same way.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("door3").AddComponent<Drag>();
            iTween.ScaleTo(GameObject.Find("door3"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            GameObject.Find("door3").GetComponent<BoxCollider>().enabled = true;
        }

        //door with middle
        if (gameObject.transform.name == "door3" && other.transform.name == "door")
        {
            // door3 on door finishes the assembly. Hens hen1 to hen4 shuttle toward x 6 or -6 over
            // 8 or 6 seconds with restart looping, which jumps each hen back to its start on every
            // cycle. fenceS plays and GameManager.Instance.flag2 is set.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("henS").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("hen2"), iTween.Hash("x", -6, "y", -0.11f, "time", 8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            iTween.MoveTo(GameObject.Find("hen1"), iTween.Hash("x", 6, "y", -0.11f, "time", 8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            iTween.MoveTo(GameObject.Find("hen3"), iTween.Hash("x", -6, "y", -0.11f, "time", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            iTween.MoveTo(GameObject.Find("hen4"), iTween.Hash("x", 6, "y", -0.11f, "time", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
            GameObject.Find("fenceS").GetComponent<AudioSource>().Play();
            GameManager.Instance.flag2 = true;
        }


    //fruit
    //dig
    //h2 dig (2) hole2
    if (gameObject.transform.name == "dig" && other.transform.name == "h2")
        {
            // Digging at h2 opens hole2 to full scale and shows the mud2 pile. It enables the mud
            // collider, which the soil-drop step below needs, adds one to ctr and starts Fruits'
            // throw_mud on collectFruits.
            GameObject.Find("Dig").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("hole2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("mud2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("mud").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.ctr += 1;
            GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("throw_mud");

        }
        //drop mud
        //dig and mud
        if (gameObject.transform.name == "dig" && other.transform.name == "mud")
        {
            // Dropping soil on mud has three outcomes, read from GameManager. If flag1 is false,
            // the hole is filled: mud shrinks to zero, mud2 grows to 1 by 1.4, and fill_hole
            // starts. If flag1 and flag are both true, mud grows to 2 and move_tool starts. If
            // flag1 is true and flag is false, mud grows to 1 and bigg_hole starts. In both
            // flag1-true cases mud2 shrinks to zero.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.flag1)
            {
                if (GameManager.Instance.flag == true)
                {
                    iTween.ScaleTo(GameObject.Find("mud"), iTween.Hash("x", 2f, "y", 2f, "time", 1f, "easetype", iTween.EaseType.linear));
                    GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("move_tool");
                }
                else
                {
                    iTween.ScaleTo(GameObject.Find("mud"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
                    GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("bigg_hole");
                }
                iTween.ScaleTo(GameObject.Find("mud2"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));


            }
            else
            {
                iTween.ScaleTo(GameObject.Find("mud"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
                iTween.ScaleTo(GameObject.Find("mud2"), iTween.Hash("x", 1f, "y", 1.4f, "time", 1f, "easetype", iTween.EaseType.linear));
                GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("fill_hole");
            }
        }

        //h1 dig (1) hole1
        if (gameObject.transform.name == "dig" && other.transform.name == "h1")
        {
            // Digging at h1 opens hole1 and raises mud2. stone1 and stone2 grow to full size
            // slightly faster (0.9 s) than the hole. The step also sets flag, so the next soil
            // drop takes the move_tool path.
            GameObject.Find("Dig").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("hole1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("mud2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("stone1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.9f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("stone2"), iTween.Hash("x", 1f, "y", 1f, "time", 0.9f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // The soil goes onto the pile again, so its collider comes back on, as after h2.
            GameObject.Find("mud").GetComponent<BoxCollider>().enabled = true;
            GameManager.Instance.flag = true;
            GameManager.Instance.ctr += 1;
            GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("throw_mud");
        }

        //hole1 add mud3
        if (gameObject.transform.name == "dig" && other.transform.name == "mud3")
        {
            // Filling with mud3: mud2 shrinks away, mud3 grows to 2.5, seedPacket slides to local
            // (-11.61, -0.75) and move_water starts.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(GameObject.Find("mud2"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("mud3"), iTween.Hash("x", 2.5f, "y", 2.5f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("seedPacket"), iTween.Hash("x", -11.61f, "y", -0.75f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
            GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("move_water");


        }
        //melons into basket
        if (gameObject.transform.name == "melon1 (2)" && other.transform.name == "melonb1")
        {
            // Each melon dropped in its basket slot adds to count, the same counter the tree steps
            // raise. No threshold is checked here.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.count += 1;
        }
        if (gameObject.transform.name == "melon1 (3)" && other.transform.name == "melonb2")
        {
            // Same as the first melon, for melon1 (3) into melonb2. These names must match
            // exactly, including the space and the parentheses.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.count += 1;
        }



        //pick grapes
        if (gameObject.transform.tag == "grape1" && other.transform.tag == "grape2")
        {
            // Grapes match by tag, so any grape1-tagged object may fill any grape2-tagged slot.
            // Each pick adds one to dropno. The pick that makes dropno exactly 5 plays comS and
            // slides next to local y 166.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.dropno += 1;
            if (GameManager.Instance.dropno == 5)
            {
                GameObject.Find("comS").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 166f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            }
        }


        //Drop eggs in the basket 
        if (gameObject.transform.tag == "egg1" && other.transform.tag == "egg2")
        {
            // Eggs use the same tag matching and the same dropno target of 5, but only move next,
            // with no extra sound.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.dropno += 1;
            if (GameManager.Instance.dropno == 5)
            {
                iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 166f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            }
        }









        //stick to match box
        if (gameObject.transform.name == "st" && other.transform.name == "fire")
        {
            // Striking the match turns off both colliders, plays Gud and clears
            // GameManager.Instance.flag. flag is the same field the soil-drop step reads and the
            // h1 dig sets, so its value depends on which of these steps ran last.
            GameObject.Find("matchStickS").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.flag = false;

        }

        //foodfire
        //GRILL ON THE FIRE
        if (gameObject.transform.name == "grill" && other.transform.name == "grill2")
        {
            // grill on grill2: a plain swap with no sound, then makefood's move_pan starts on
            // FeedKids.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("move_pan");
        }





        //puttingpan on grill
        if (gameObject.transform.name == "pan" && other.transform.name == "pan2")
        {
            // pan on pan2 also enables p_front's renderer and readies the jug: Drag is added,
            // boilMilk_t3 plays, and the jug pulses to 1.2 and back.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("p_front").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("jug").AddComponent<Drag>();
            GameObject.Find("boilMilk_t3").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(GameObject.Find("jug"), iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }

        //egg into pan to boil
        if (gameObject.transform.name == "e1 (2)" && other.transform.name == "egg1")
        {
            // e1 (2) dropped on the object named egg1 shows the egg in the pan and starts boilEgg.
            // This is a name test, independent of the egg-basket step above, which matches the tag
            // egg1.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("boilEgg");
        }

        //egg1 with egg2

        if (gameObject.transform.name == "egg1" && other.transform.name == "egg2")
        {
            // egg1 on egg2 starts peelEgg. The previous step turned off egg1's collider as the
            // other side of its pair, so this pair can only trigger after egg1's collider has been
            // enabled again.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("peelEgg");
        }

    }

    /// <summary>
    /// Empty per-frame hook; all behaviour of this component runs through trigger contacts.
    /// </summary>
    void Update () {
		
	}
}
