/*
 * Lets the player press, drag and release scene objects with the mouse, and turns some drops into
 * scripted game steps. On press it stores the grab offset and the object's position on the shared
 * GameManager singleton. It also hides the cursor and shows a sprite named hand, placed by the
 * object's name, tag or GameManager counters. Each drag frame moves the object under the cursor
 * and tests it against a fixed world rectangle for its name or tag. A hit destroys this component,
 * tweens the object into place and starts a named coroutine or method on a scene controller. A
 * release without a hit snaps the object back to the stored position and moves the hand elsewhere.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
 /// <summary>
 /// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider under
 /// the cursor. Requiring a BoxCollider makes Unity add one whenever this component is added, so
 /// the three handlers can always be reached.
 /// </summary>
 [RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Nothing in this class assigns screenPoint, so its z stays 0 and every screen-to-world
    /// conversion here uses that depth. Press and drag use the same depth, so the z part of offset
    /// cancels out and the dragged object keeps its z, as long as the main camera does not move
    /// during the drag.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object's position and the cursor point taken at press time.
    /// Adding it back on each drag frame keeps the grabbed spot under the cursor, so the object's
    /// pivot does not jump to the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Raised on press after the offset is taken and the cursor hidden, but before the start
    /// position is saved. A subscriber that moves the object therefore changes the position it
    /// later snaps back to. Subscribers run synchronously, so all of them finish before the name
    /// checks begin.
    /// </summary>
    public event Action ActionDownEvent;
    /// <summary>
    /// Raised on every drag frame after the object has been moved and before that frame's drop-zone
    /// tests, so subscribers see the new position.
    /// </summary>
    public event Action ActionMoveEvent;
    /// <summary>
    /// Raised on release after the cursor is shown and before the snap back. It does not fire for a
    /// drag that hit a drop zone, because that path destroys this component before the button comes
    /// up.
    /// </summary>
    public event Action ActionUpEvent;
    /// <summary>
    /// Destination of the tween for an object tagged Garbage once it enters its zone. The field is
    /// public and nothing in this class sets it, so it holds whatever the Inspector or other code
    /// gives it, and the origin otherwise.
    /// </summary>
    public Vector3 pos;

    /// <summary>
    /// Handles the press. After the shared setup it runs a long series of independent checks on the
    /// object's name or tag. None of them are chained with else, so an object that matches several
    /// runs all of them in order, and the last hand position written is the one kept. Most branches
    /// show the hand and move it to a fixed local position. Some also start a scale tween, enable a
    /// collider the next step needs, or start effects.
    /// </summary>
    private void OnMouseDown()
    {
        #region 屏幕坐标转换为世界坐标
        // Example: with the object at (2, 1, 0) and the cursor converting to (2.5, 1.2, c), the
        // offset is (-0.5, -0.2, -c). A later cursor point of (3, 0, c) then places the object at
        // (2.5, -0.2, 0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        #endregion
        // The cursor stays hidden for the whole drag and is shown again in OnMouseUp, or in
        // OnDestroy when a drop zone or the handle removes this component before release.
        Cursor.visible = false;
        #region 是否订阅
        // The null check skips the call when nothing has subscribed; invoking a null delegate
        // would throw a NullReferenceException.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        #endregion
        // Saved on the GameManager singleton rather than on this component, so every Drag instance
        // shares one slot, which holds the position of the object pressed most recently. OnMouseUp
        // restores the object from this value.
        GameManager.Instance.old_position = gameObject.transform.position;

        // The hand is looked up by name on every use. GameObject.Find returns only active objects,
        // so these lines throw a NullReferenceException if no active object named hand exists.
        if (transform.name == "stone1"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.63f, -1.65f);
        }
        // Each stone gets its own press position for the hand, and OnMouseUp has a matching set of
        // separate release positions.
        if (transform.name == "stone2"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(3.33f, -1.49f);
        }
        if (transform.name == "stone3"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(3.98f, -1.53f);
        }
        if (transform.name == "stone4"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(3.53f, -1.78f);
        }
        // stick and net follow the same show-and-place pattern. The Debug.Log in the net branch
        // only writes to the console.
        if (transform.name == "stick"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.5f, 0.5f);
        }
        if (transform.name == "net"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            Debug.Log("In drag net");
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.88f, -0.16f);
        }
        if (transform.name == "Cage"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(4.34f, -0.47f);
        }
    // The hand position depends on GameManager cut. Values 1 and 2 match the two cutting zones
    // tested in OnMouseDrag. Any other value shows the hand without moving it, so it stays
    // wherever it was last placed.
    if (transform.name == "saw")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.cut == 1)
            {
                Debug.Log("saw in 1");
                GameObject.Find("hand").transform.localPosition = new Vector3(1.25f,-1.17f);
            }
            else if (GameManager.Instance.cut == 2)
            {
                Debug.Log("saw in 2");
                GameObject.Find("hand").transform.localPosition = new Vector3(3.04f, -2.08f);
            }
        }
    // Checks is_water first, then in_rect, then falls back. OnMouseDrag picks its zone by flag2,
    // then in_rect, then the fallback, so the first test here and the first test there read
    // different flags.
    if (transform.name == "water")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            // ScaleTo given only x and y leaves the z scale unchanged. The time is in seconds, and
            // linear easing gives a constant rate over the second.
            iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easetype", iTween.EaseType.linear));
            if (GameManager.Instance.is_water)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.95f, 0.12f);
            }
            else if(GameManager.Instance.in_rect){
                GameObject.Find("hand").transform.localPosition = new Vector3(2.41f, -0.9f);
            }
            else
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(7.15f, -0.53f);
            }
        }
    // tree2 and tree3 each scale themselves to 1 and point the hand at their own spot.
    if (transform.name == "tree2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("tree2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(2.63f, -0.48f);
        }
        if (transform.name == "tree3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("tree3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(4.41f, -0.14f);
        }
        // g1 through g8 all place the hand at (-7.14, -1.28) on press, while each has its own
        // release position in OnMouseUp.
        if (transform.name == "g1"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        if (transform.name == "g2"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        if (transform.name == "g3"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        if (transform.name == "g4") {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        if (transform.name == "g5"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        if (transform.name == "g6") {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        if (transform.name == "g7"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        if (transform.name == "g8"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-7.14f, -1.28f);
        }
        // g16 through g23 likewise share one press position, (2.27, -1.34), and differ only on
        // release.
        if (transform.name == "g16"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        if (transform.name == "g17"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        if (transform.name == "g18"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        if (transform.name == "g19") {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        if (transform.name == "g20") {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        if (transform.name == "g21"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        if (transform.name == "g22"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        if (transform.name == "g23"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(2.27f, -1.34f);
        }
        // tool is matched twice in this method. This block only starts the scale tween. The later
        // tool block starts the same tween again, shows the hand and places it by ctr.
        if (transform.name == "tool")
        {
            iTween.ScaleTo(GameObject.Find("tool"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        // sponge scales itself and shows the hand. Its release position in OnMouseUp is (8.51,
        // -1.74).
        if (transform.name == "sponge")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("sponge"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(7.17f, -0.05f);
        }
    if (transform.name == "bucket_w"){
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(6.83f, -1.15f);
        }
        // For handle, the press itself completes the step; there is no drag zone for it.
        if (transform.name == "handle"){
           
            // 缩放
            iTween.ScaleTo(GameObject.Find("handle"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            // Destroy takes effect at the end of the frame, not at once, so the rest of this
            // method still runs for handle. The component is gone before release, so the handle is
            // never snapped back.
            Destroy(gameObject.GetComponent<Drag>());
            // Turning these Animators on starts whatever default state their controllers hold. The
            // pulley sound plays at the same moment.
            GameObject.Find("handle").GetComponent<Animator>().enabled = true;
            GameObject.Find("roperoll").GetComponent<Animator>().enabled = true;
            GameObject.Find("pulleyS").GetComponent<AudioSource>().Play();
            // StartCoroutine with a string runs the named method on the CleanGarden component. The
            // coroutine therefore belongs to that object and keeps running after this component is
            // destroyed. Nothing checks the name before run time, so it must match a coroutine
            // method on that class exactly.
            GameObject.Find("CleanGarden").GetComponent<CleanGarden>().StartCoroutine("pull_bucket");
            
        }
        // ctr values 1 to 6 each enable one collider, h_r1 to h_r3 and then h2_r1 to h2_r3, and
        // move the hand to match. Any other ctr value only scales h_r and shows the hand.
        if (transform.name == "h_r")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            // 缩放
            iTween.ScaleTo(GameObject.Find("h_r"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));

            // Example: ctr 4 enables the collider of h2_r1 and moves the hand to (-3.44, -0.91).
            if (GameManager.Instance.ctr == 1)
            {
                GameObject.Find("h_r1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.66f, -0.06f);
            }
            else if (GameManager.Instance.ctr == 2)
            {
                GameObject.Find("h_r2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(0.4f, -0.17f);
            }
            else if (GameManager.Instance.ctr == 3)
            {
                GameObject.Find("h_r3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(3.41f, -0.11f);
            }
            else if (GameManager.Instance.ctr == 4)
            {
                GameObject.Find("h2_r1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.44f, -0.91f);
            }
            else if (GameManager.Instance.ctr == 5)
            {
                GameObject.Find("h2_r2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(0.48f, -0.91f);
            }
            else if (GameManager.Instance.ctr == 6)
            {
                GameObject.Find("h2_r3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(3.66f, -0.77f);
            }

        }
        // Same pattern as h_r, but ctr values 7 to 13 select v_f1 to v_f7, a range that follows on
        // from the 1 to 6 used by h_r. ctr is also raised by Garbage drops in OnMouseDrag and read
        // by the tool block, so these steps all share one counter.
        if (transform.name == "v_f")
        {
            // 缩放
            iTween.ScaleTo(GameObject.Find("v_f"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            // Example: ctr 9 enables v_f3 and places the hand at (-1.25, -0.07). Values outside 7
            // to 13 leave the hand where it was.
            if (GameManager.Instance.ctr == 7)
            {
                GameObject.Find("v_f1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.9f, 0.08f);
            }
            else if (GameManager.Instance.ctr == 8)
            {
                GameObject.Find("v_f2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-2.56f, 0.02f);
            }
            else if (GameManager.Instance.ctr == 9)
            {
                GameObject.Find("v_f3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3 (-1.25f, -0.07f);
            }
            else if (GameManager.Instance.ctr == 10)
            {
                GameObject.Find("v_f4").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(0.03f, -0.07f);
            }
            else if (GameManager.Instance.ctr == 11)
            {
                GameObject.Find("v_f5").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(1.4f, -0.01f);
            }
            else if (GameManager.Instance.ctr == 12)
            {
                GameObject.Find("v_f6").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(2.86f, 0.07f);
            }
            else if (GameManager.Instance.ctr == 13)
            {
                GameObject.Find("v_f7").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(4.3f, 0.07f);
            }
        }
        // count values 0 to 17 select bolt(count + 1). For example, count 4 enables the collider
        // of bolt5 and places the hand at (-3.91, -0.18). Nothing here changes count, and any
        // value outside 0 to 17 only shows the hand.
        if (transform.name == "hammer")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.count == 0)
            {
                GameObject.Find("bolt1").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.31f, -0.23f);
            }
            else if (GameManager.Instance.count == 1)
            {
                GameObject.Find("bolt2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.26f, -0.96f);
            }
            else if (GameManager.Instance.count == 2)
            {
                GameObject.Find("bolt3").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(2.03f, -0.21f);
            }
            else if (GameManager.Instance.count == 3)
            {
                GameObject.Find("bolt4").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(2.03f, -0.96f);
            }
            else if (GameManager.Instance.count == 4)
            {
                GameObject.Find("bolt5").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.91f, -0.18f);
            }
            else if (GameManager.Instance.count == 5)
            {
                GameObject.Find("bolt6").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.99f, -1.01f);
            }
            else if (GameManager.Instance.count == 6)
            {
                GameObject.Find("bolt7").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-2.66f, -0.22f);
            }
            else if (GameManager.Instance.count == 7)
            {
                GameObject.Find("bolt8").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-2.71f, -1.01f);
            }
            else if (GameManager.Instance.count == 8)
            {
                GameObject.Find("bolt9").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.24f, -0.28f);
            }
            else if (GameManager.Instance.count == 9)
            {
                GameObject.Find("bolt10").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.26f, -1.03f);
            }
            else if (GameManager.Instance.count == 10)
            {
                GameObject.Find("bolt11").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(0.1f, -0.28f);
            }
            else if (GameManager.Instance.count == 11)
            {
                GameObject.Find("bolt12").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(0.03f, -1.05f);
            }
            else if (GameManager.Instance.count == 12)
            {
                GameObject.Find("bolt13").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(1.45f, -0.26f);
            }
            else if (GameManager.Instance.count == 13)
            {
                GameObject.Find("bolt14").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(1.4f, -1.05f);
            }
            else if (GameManager.Instance.count == 14)
            {
                GameObject.Find("bolt15").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(2.82f, -0.26f);
            }
            else if (GameManager.Instance.count == 15)
            {
                GameObject.Find("bolt16").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(2.77f, -1.01f);
            }
            else if (GameManager.Instance.count == 16)
            {
                GameObject.Find("bolt17").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(4.35f, -0.24f);
            }
            else if (GameManager.Instance.count == 17)
            {
                GameObject.Find("bolt18").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").transform.localPosition = new Vector3(4.28f, -1.01f);
            }
        }
    // Three names share one press position. OnMouseUp gives each of them its own release position.
    if (transform.name == "sponge2" || transform.name == "pipe" || transform.name == "towel")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(0.22f, 1.37f);
        }
       
        // The two milk pipes scale to 0.6 rather than 1, and each points the hand at its own spot.
        if (transform.name == "milkPipe")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("milkPipe"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(0.36f, -0.1f);
        }
        if (transform.name == "milkPipe2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("milkPipe2"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(0.55f, -0.05f);
        }
        // goatFood and pencil follow the plain scale-and-point pattern with scale 1.
        if (transform.name == "goatFood")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("goatFood"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(0.8f, 0.37f);
        }
        if (transform.name == "pencil")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("pencil"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(0.09f, 1.85f);
        }
        // upperpart2, middlep1a, window1 and door1 place the hand without any tween. Their press
        // positions are the same points that OnMouseUp uses for upperpart3, middlepart3, window3
        // and door3.
        if (transform.name == "upperpart2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(3.56f, -1.14f);
        }
        if (transform.name == "middlep1a")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(4.17f, 0.04f);
        }
        if (transform.name == "window1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(1.73f, -1.83f);
        }
        if (transform.name == "door1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(3.56f, -1.11f);
        }
        // These four scale to 1 before placing the hand. On release, each sends the hand to the
        // press position of the matching part in the group above.
        if (transform.name == "upperpart3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("upperpart3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(2.56f, 2.75f);
        }
        if (transform.name == "middlepart3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("middlepart3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(3.05f, 1.76f);
        }
        if (transform.name == "window3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("window3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(1.77f, 2.63f);
        }
        if (transform.name == "door3")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("door3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(2.35f, 0.94f);
        }
        // Second tool block. It shows the hand and places it by ctr values 1 to 3, and any other
        // ctr leaves it in place. Because it runs after the first tool block, tool starts its
        // scale tween twice per press.
        if (transform.name == "tool")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("tool"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            if (GameManager.Instance.ctr == 1)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-4.2f, -0.28f);
            }
            else if(GameManager.Instance.ctr == 2)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-4.73f, -0.98f);
            }
            else if (GameManager.Instance.ctr == 3)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-4.05f, -0.22f);
            }

        }
        // Unlike most branches, this one tweens this object directly, with a full scale vector,
        // over 0.1 seconds instead of one second.
        if (transform.name == "seedPacket")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            // 缩放
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
            // The hand goes to the same point that the tool block uses for ctr 1.
            GameObject.Find("hand").transform.localPosition = new Vector3(-4.2f,-0.28f);
        }
       
        // Both melon copies share this block. Each one scales only itself, found by its name, and
        // they share one hand position.
        if (transform.name == "melon1 (2)" || transform.name == "melon1 (3)")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (transform.name == "melon1 (2)")
            {
                iTween.ScaleTo(GameObject.Find("melon1 (2)"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            else if(transform.name == "melon1 (3)")
            {
                iTween.ScaleTo(GameObject.Find("melon1 (3)"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            }
            GameObject.Find("hand").transform.localPosition = new Vector3(-1.12f, -0.8f);
        }
        // These two checks use the tag, not the name, so any object tagged grape1 or egg1 reaches
        // them. Copies such as egg1 (1) get a hand position on press only through this path. An
        // object both named and tagged egg1 also runs the egg1 name block further down, which
        // writes the hand position last.
        if (transform.tag == "grape1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(8.34f, -1.03f);
        }
        if (transform.tag == "egg1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.91f, -1.14f);
        }
        // flag picks between two hand positions. OnMouseUp uses a single release position whatever
        // the flag.
        if (transform.name == "match_stick")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            if (GameManager.Instance.flag)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.05f, -1.85f);

            }
            else
            {

                GameObject.Find("hand").transform.localPosition = new Vector3(-2.96f, -0.64f);
            }
        }
        // grill and pan place the hand at the same point, and OnMouseUp also gives them one shared
        // release point.
        if (transform.name == "grill")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("grill"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.57f, -0.25f);
        }
        if (transform.name == "pan")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("pan"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.57f, -0.25f);
            }
        if (transform.name == "jug")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("jug"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.98f, 0.8f);
        }
        // Picking up pan2 stops the bubbles particles and the boil sound. Nothing in this class
        // restarts them if pan2 is released outside its zone.
        if (transform.name == "pan2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("bubbles").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("boilS").GetComponent<AudioSource>().Stop();
            iTween.ScaleTo(GameObject.Find("pan2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(1.95f, 0.12f);

        }
        if (transform.name == "bucket")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("bucket"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.87f, 0.91f);
        }
        if (transform.name == "e1 (2)")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("e1 (2)"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.97f, 0.63f);

        }
        // When this block runs, its hand position overrides the one written by the egg1 tag block
        // above.
        if (transform.name == "egg1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("egg1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(0.97f, -0.66f);
        }
        // Pressing egg2 completes its step without showing the hand. It plays the crack sound,
        // deactivates egg2, reveals the two egg part sprites and egg_white, and starts move_chr on
        // makefood. Once egg2 is inactive, GameObject.Find("egg2") no longer returns it.
        if (transform.name == "egg2")
        {
            iTween.ScaleTo(GameObject.Find("egg2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("eggCrackS").GetComponent<AudioSource>().Play();
            GameObject.Find("egg2").SetActive(false);
            GameObject.Find("egg_p1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("egg_p2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("egg_white").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("move_chr");

        }
        // egg_white, glass, melonp2 and gr1 each scale up, show the hand and point it at their
        // feeding spot. OnMouseDrag then shrinks each one again when it reaches its zone.
        if (transform.name == "egg_white")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("egg_white"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(0.92f, 2.74f);
        }
        if (transform.name == "glass")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("glass"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.28f, 2.66f);
        }
        if (transform.name == "melonp2")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("melonp2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-1.31f, 2.79f);
        }
        // gr1 is raised only to 0.4 here and shrinks to 0.2 when dropped.
        if (transform.name == "gr1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("gr1"), iTween.Hash("x", 0.4f, "y", 0.4f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.65f, 2.73f);
        }
        if (transform.name == "towel1")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("towel1"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("hand").transform.localPosition = new Vector3(7.31f, -0.1f);
        }
        // Pressing pipe_g starts the shower particles and the water sound. Nothing in this class
        // stops them on release.
        if (transform.name == "pipe_g")
        {
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").transform.localPosition = new Vector3(7.31f, -0.1f);
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
            GameObject.Find("waterS").GetComponent<AudioSource>().Play();
            
           
        }
    }


    /// <summary>
    /// Called each frame while the button stays down after a press on this collider. The object
    /// moves first, then each zone is tested against its new position. Every zone is an open
    /// rectangle built from nested strict comparisons, so a position exactly on an edge misses. A
    /// hit destroys this component, and because OnMouseUp then never runs, the object is not
    /// snapped back and its tween to a fixed spot stands.
    /// </summary>
    private void OnMouseDrag()
    {
        #region 屏幕坐标转换为世界坐标，实时获取
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Uses the same depth as the press, so the stored offset stays valid frame to frame.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        #endregion
        #region 是否订阅
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        #endregion
        // The zone depends on cut. For example, with cut 1 the object must satisfy 0.29 < x < 1.63
        // and -2.03 < y < -1.63. A cut value other than 1 or 2 makes this tag inert.
        if (transform.tag == "trees")
        {
            if (GameManager.Instance.cut == 1)
            {
                if (gameObject.transform.position.x > 0.29f)
                {
                    if (gameObject.transform.position.x < 1.63)
                    {
                        if (gameObject.transform.position.y > -2.03f)
                        {
                            if (gameObject.transform.position.y < -1.63f)
                            {
                                //图片回弹
                                iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                                // The component removed is the one on this object, tagged trees.
                                // The movement, shaking and sound all act on the object named saw.
                                iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 0.8f, "y", -1.79f, "time", 2f,"easetype", iTween.EaseType.linear));
                               
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                // The shake runs for five seconds around local axes with spring
                                // easing. cutting_tree is then called directly and synchronously,
                                // unlike the coroutine hand-offs used by other drops.
                                iTween.ShakeRotation(GameObject.Find("saw"), iTween.Hash("amount", new Vector3(5f, 5f, 5f), "time", 5f, "islocal", true, "easetype", iTween.EaseType.spring));
                                GameObject.Find("p1").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("sawS").GetComponent<AudioSource>().Play();
                                iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 0.8f, "y", -1.7f, "time", 2f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("FillRoad").GetComponent<JungleScenes>().cutting_tree();
                            }
                        }
                    }
                }
            }
            // The second cut uses its own zone, particle system p2 and saw target, but otherwise
            // repeats the first.
            if (GameManager.Instance.cut == 2)
            {
                if (gameObject.transform.position.x > 0.95f)
                {
                    if (gameObject.transform.position.x < 2.74)
                    {
                        if (gameObject.transform.position.y > -2.57f)
                        {
                            if (gameObject.transform.position.y < -2.15f)
                            {
                                //图片回弹
                                iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                                iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 1.86f, "y", -2.3f, "time",2f, "easetype", iTween.EaseType.linear));

                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                iTween.ShakeRotation(GameObject.Find("saw"), iTween.Hash("amount", new Vector3(5f, 5f, 5f), "time", 5f, "islocal", true, "easetype", iTween.EaseType.spring));
                                GameObject.Find("p2").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("sawS").GetComponent<AudioSource>().Play();
                                iTween.MoveTo(GameObject.Find("saw"), iTween.Hash("x", 1.86f, "y", -2.2f, "time", 2f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("FillRoad").GetComponent<JungleScenes>().cutting_tree();

                            }



                        }
                    }
                }
            }
        }

        // The zone is -3.51 < x < -2.6 and -3.09 < y < -1.33. On a hit the object tweens to pos
        // over one second with easeInOutBack, which goes slightly past both ends of its path
        // before settling.
        if (transform.tag == "Garbage")
        {
            if (gameObject.transform.position.x > -3.51f)
            {
                if (gameObject.transform.position.x < -2.6f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -1.33f)
                        {
                            Debug.Log("2");
                            //图片回弹
                            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                            iTween.MoveTo(gameObject, iTween.Hash("position", pos, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
                            GameObject.Find("pick").GetComponent<AudioSource>().Play();

                            // Destroy is deferred to the end of the frame, so the reparenting and
                            // counter update below still run in this call.
                            Destroy(gameObject.GetComponent<Drag>());

                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                            
                            // Assigning transform.parent keeps the world position, so reparenting
                            // under basket does not move the object by itself.
                            gameObject.transform.parent = GameObject.Find("basket").transform;
                            // Each drop raises ctr by one, so the equality tests fire once each as
                            // ctr passes through 9 and 24. For example, the drop that takes ctr
                            // from 8 to 9 moves tool to local x -1.56 over three seconds and
                            // starts tool_scale. The press branches for h_r, v_f and tool also
                            // read ctr, so changing these thresholds shifts those steps too.
                            GameManager.Instance.ctr++;
                            if(GameManager.Instance.ctr==9){
                                iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x",-1.56f, "time", 3f,"islocal",true, "easetype", iTween.EaseType.linear));
                                 GameObject.Find("CleanGarden").GetComponent<CleanGarden>().StartCoroutine("tool_scale");
                            }
                            if(GameManager.Instance.ctr==24){
                                iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x",7.55f, "time", 3f,"islocal",true, "easetype", iTween.EaseType.linear));
                                 GameObject.Find("CleanGarden").GetComponent<CleanGarden>().StartCoroutine("tool_scale");
                            }
                        }
                    }
                }
            }
        }
        // The zone is -1.14 < x < 1.77 and -1.61 < y < 0.11. A hit tweens the object found by the
        // name seedPacket to (-0.71, -0.08) and starts Active_seed on the Fruits component of
        // collectFruits.
        if (transform.name == "seedPacket")
        {
            if (gameObject.transform.position.x > -1.14f)
            {
                if (gameObject.transform.position.x < 1.77f)
                {
                    if (gameObject.transform.position.y > -1.61f)
                    {
                        if (gameObject.transform.position.y < 0.11f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("seedPacket"), iTween.Hash("x", -0.71f, "y", -0.08f, "time", 1f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("Active_seed");

                        }



                    }
                }
            }
        }
        // Three zones, picked by flag2, then in_rect, then neither. Each starts a different Fruits
        // coroutine, Active_plant, water_plant1 or water_plant2, after moving the water object to
        // that zone's fixed spot.
        if (transform.name == "water")
        {
            if (GameManager.Instance.flag2)
            {
                if (gameObject.transform.position.x > -0.36f)
                {
                    if (gameObject.transform.position.x < 2.22f)
                    {
                        if (gameObject.transform.position.y > -1.29f)
                        {
                            if (gameObject.transform.position.y < 0.88f)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x", 1.66f, "y", -0.03f, "time", 1f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("Active_plant");

                            }



                        }
                    }
                }
            }
            else if(GameManager.Instance.in_rect)
            {
                if (gameObject.transform.position.x > -4.58f)
                {
                    if (gameObject.transform.position.x < -1.74f)
                    {
                        if (gameObject.transform.position.y > -2.16f)
                        {
                            if (gameObject.transform.position.y < -0.21f)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x", -2.71f, "y", -1.21f, "time", 1f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("water_plant1");

                            }



                        }
                    }
                }
            }
            else
            {
                if (gameObject.transform.position.x > 0.87f)
                {
                    if (gameObject.transform.position.x < 3.48f)
                    {
                        if (gameObject.transform.position.y > -2.06f)
                        {
                            if (gameObject.transform.position.y < 0.16f)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                                // A negative x scale mirrors the sprite horizontally. This flip
                                // takes 0.2 seconds, while the move takes one second.
                                iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x", -0.7f, "y", 0.7f, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x", 1.73f, "y", -1.05f, "time", 1f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("collectFruits").GetComponent<Fruits>().StartCoroutine("water_plant2");

                            }



                        }
                    }
                }
            }
        }
        // No tween runs on this drop. The match stays where it was released with its own sprite
        // hidden, while fire1 appears and move_box starts on makefood.
        if (transform.name == "match_stick")
        {
            if (gameObject.transform.position.x > -4.1f)
            {
                if (gameObject.transform.position.x < -2.76f)
                {
                    if (gameObject.transform.position.y > -1.73f)
                    {
                        if (gameObject.transform.position.y < -0.8f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("fire1").GetComponent<SpriteRenderer>().enabled = true;
                            GameObject.Find("fireS").GetComponent<AudioSource>().Play();
                            GetComponent<SpriteRenderer>().enabled = false;
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            // Stops the Gud particle system that Garbage drops start with Play.
                            GameObject.Find("Gud").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("move_box");


                        }



                    }
                }
            }
        }
        // The spacing in >- still reads as x greater than -4.29. A hit slides the jug to (-2.49,
        // 0.44) over two seconds and starts move_jugBack.
        if(transform.name=="jug")
        {
            if (gameObject.transform.position.x >- 4.29f)
            {
                if (gameObject.transform.position.x < -1.78f)
                {
                    if (gameObject.transform.position.y >-1.06f)
                    {
                        if (gameObject.transform.position.y < 0.98f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", -2.49f, "y", 0.44f, "time", 2f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("move_jugBack");


                        }



                    }
                }
            }
        }
        // Zone 0.23 < x < 2.1 and -1.57 < y < 0.5. A hit moves pan2 to (0.55, -0.1) over two
        // seconds and starts move_panBack.
        if (transform.name == "pan2")
        {
            if (gameObject.transform.position.x > 0.23f)
            {
                if (gameObject.transform.position.x < 2.1f)
                {
                    if (gameObject.transform.position.y > -1.57f)
                    {
                        if (gameObject.transform.position.y < 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("pan2"), iTween.Hash("x", 0.55f, "y", -0.1f, "time", 2f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("move_panBack");


                        }


                    }
                }
            }
        }
        // Zone -4.56 < x < -2.23 and -0.2 < y < 1.06. A hit moves the bucket to (-2.38, 0.5) and
        // starts move_bucketBack.
        if (transform.name == "bucket")
        {
            if (gameObject.transform.position.x > -4.56f)
            {
                if (gameObject.transform.position.x < -2.23f)
                {
                    if (gameObject.transform.position.y > -0.2f)
                    {
                        if (gameObject.transform.position.y < 1.06f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x", -2.38f, "y", 0.5f, "time", 2f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("move_bucketBack");

                        }



                    }
                }
            }
        }
        // egg_white, glass, melonp2 and gr1 share one pattern. A hit shrinks the item over two
        // seconds while moving it to a fixed point, then starts the next makefood coroutine:
        // feedMilk, feed_melon, feed_grapes and call_next in turn.
        if (transform.name == "egg_white")
        {
            if (gameObject.transform.position.x > 0.2f)
            {
                if (gameObject.transform.position.x < 0.62f)
                {
                    if (gameObject.transform.position.y > 0.92f)
                    {
                        if (gameObject.transform.position.y < 2.5f)
                        {
                            // Destroy is deferred, so it makes no difference that the scale tween
                            // is started before it.
                            iTween.ScaleTo(GameObject.Find("egg_white"), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 2f,"easetype", iTween.EaseType.linear));
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("egg_white"), iTween.Hash("x", 0.4f,"y",2.32f, "time", 2f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("feedMilk");

                        }



                    }
                }
            }
        }
        if (transform.name == "glass")
        {
            // The glass zone is narrow in x: -1.02 < x < -0.4.
            if (gameObject.transform.position.x>-1.02f)
            {
                if (gameObject.transform.position.x < -0.4f)
                {
                    if (gameObject.transform.position.y > 0.57f)
                    {
                        if (gameObject.transform.position.y < 2.4f)
                        {
                            iTween.ScaleTo(GameObject.Find("glass"), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 2f, "easetype", iTween.EaseType.linear));
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("glass"), iTween.Hash("x", -0.72f, "y", 2.07f, "time", 2f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("feed_melon");

                        }



                    }
                }
            }
        }
        // Example: melonp2 counts as dropped only for -2.2 < x < -1.51 and 0.77 < y < 2.55.
        if (transform.name == "melonp2")
        {
            if (gameObject.transform.position.x > -2.2f)
            {
                if (gameObject.transform.position.x < -1.51f)
                {
                    if (gameObject.transform.position.y > 0.77f)
                    {
                        if (gameObject.transform.position.y < 2.55f)
                        {
                            iTween.ScaleTo(GameObject.Find("melonp2"), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 2f, "easetype", iTween.EaseType.linear));
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("melonp2"), iTween.Hash("x", -1.82f, "y", 2.3f, "time", 2f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("feed_grapes");

                        }



                    }
                }
            }
        }
        if (transform.name == "gr1")
        {
            if (gameObject.transform.position.x > -3.53f)
            {
                if (gameObject.transform.position.x < -2.72f)
                {
                    if (gameObject.transform.position.y > 0.91f)
                    {
                        if (gameObject.transform.position.y < 2.55f)
                        {
                            // gr1 shrinks to 0.2, half the 0.4 it was raised to on press.
                            iTween.ScaleTo(GameObject.Find("gr1"), iTween.Hash("x", 0.2f, "y", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear));
                            Destroy(gameObject.GetComponent<Drag>());
                            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                            iTween.MoveTo(GameObject.Find("gr1"), iTween.Hash("x", -3.1f, "y", 2.27f, "time", 2f, "easetype", iTween.EaseType.linear));
                            GameObject.Find("FeedKids").GetComponent<makefood>().StartCoroutine("call_next");
                        }



                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs only for drags that missed every zone, or objects with no zone. It restores the cursor,
    /// notifies subscribers, snaps the object back and moves the hand to a release position. The
    /// hand is never hidden here, so it stays visible.
    /// </summary>
    private void OnMouseUp()
    {
        Cursor.visible = true;
        #region 是否订阅
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        #endregion

        // Unity sends OnMouseUp to the object that received the matching OnMouseDown, so this is
        // normally the value that object's own press stored.
        gameObject.transform.position = GameManager.Instance.old_position;
        // Release positions differ from press positions. For example, stone1 moves the hand from
        // (2.63, -1.65) on press to (3.08, -0.09) here.
        if (transform.name == "stone1"){
            GameObject.Find("hand").transform.localPosition = new Vector3(3.08f, -0.09f);
        }
        if (transform.name == "stone2"){
            GameObject.Find("hand").transform.localPosition = new Vector3(3.99f, -0.54f);
        }
        if (transform.name == "stone3"){
            GameObject.Find("hand").transform.localPosition = new Vector3(3.57f, 0.4f);
        }
        if (transform.name == "stone4"){
            GameObject.Find("hand").transform.localPosition = new Vector3(4.32f, -0.02f);
        }
        if (transform.name == "stick"){
            GameObject.Find("hand").transform.localPosition = new Vector3(4.34f, -0.47f);
        }
        if (transform.name == "net"){
            GameObject.Find("hand").transform.localPosition = new Vector3(2.26f, 0.21f);
        }
        if (transform.name == "Cage"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.28f, 0.56f);
        }
        if (transform.name == "saw")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(4.41f, 0.15f);
        }
        if (transform.name == "tree2")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(2.02f, -1.57f);
        }
        if (transform.name == "tree3")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.18f, -2.25f);
        }
        // g1 is matched again further down. That later assignment is the one left, so releasing g1
        // puts the hand at (1.22, 1.68), not (-5.72, -1.04).
        if (transform.name == "g1"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-5.72f, -1.04f);
        }
        if (transform.name == "g2"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-3.6f, -1.28f);
        }
        if (transform.name == "g3"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.87f, 0.57f);
        }
        if (transform.name == "g4"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-6.72f, 0.21f);
        }
        if (transform.name == "g5"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-5.57f, 0.3f);
        }
        if (transform.name == "g6"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.45f, -0.49f);
        }
        if (transform.name == "g7"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.66f, -1f);
        }
        if (transform.name == "g8"){
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.21f, 0.36f);
        }
        if (transform.name == "sponge")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(8.51f, -1.74f);
        }
        if (transform.name == "g16"){
            GameObject.Find("hand").transform.localPosition = new Vector3(2.64f, 0.57f);
        }
        if (transform.name == "g17"){
            GameObject.Find("hand").transform.localPosition = new Vector3(3.75f, -1.02f);
        }
        if (transform.name == "g18"){
            GameObject.Find("hand").transform.localPosition = new Vector3(8.03f, -1.55f);
        }
        if (transform.name == "g19"){
            GameObject.Find("hand").transform.localPosition = new Vector3(6.88f, -2.07f);
        }
        if (transform.name == "g20"){
            GameObject.Find("hand").transform.localPosition = new Vector3(1.37f, -0.4f);
        }
        if (transform.name == "g21"){
            GameObject.Find("hand").transform.localPosition = new Vector3(8.74f, -1.01f);
        }
        if (transform.name == "g22"){
            GameObject.Find("hand").transform.localPosition = new Vector3(3.77f, -0.21f);
        }
        if (transform.name == "g23"){
            GameObject.Find("hand").transform.localPosition = new Vector3(5.07f, -1.29f);
        }
        if (transform.name == "bucket_w")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(6.64f, 0.68f);
        }
        // h_r, v_f and hammer use one release position each, whatever counter picked the press
        // position.
        if (transform.name == "h_r")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-1.8f, -1.86f);
        }
        if (transform.name == "v_f")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.06f, -1.57f);
        }
        if (transform.name == "hammer")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.01f, -1.81f);
        }
        // These three names share a press position but separate here.
        if (transform.name == "sponge2")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.26f, 0.47f);
        }
        if (transform.name == "pipe")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.3f, 0.14f);
        }
        if (transform.name == "towel")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.99f, 0.1f);
        }
        if (transform.name == "milkPipe")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(0.5f, -1.73f);
        }
        if (transform.name == "milkPipe2")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(1.15f, -1.78f);
        }
        if (transform.name == "goatFood")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.3f, -1.82f);
        }
        if (transform.name == "pencil")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.04f, -1.98f);
        }
        if (transform.name == "upperpart2")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.74f, 2.64f);
        }
        if (transform.name == "middlep1a")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-1.86f, 1.36f);
        }
        if (transform.name == "window1")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-1.47f, 2.26f);
        }
        if (transform.name == "door1")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.75f, 2.41f);
        }
        if (transform.name == "upperpart3")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.56f, -1.14f);
        }
        if (transform.name == "middlepart3")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(4.17f, 0.04f);
        }
        if (transform.name == "window3")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(1.73f, -1.83f);
        }
        if (transform.name == "door3")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.56f, -1.11f);
        }
        // tool has a single release position, whichever ctr chose its press position.
        if (transform.name == "tool")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.16f, 0.84f);
        }
        if (transform.name == "seedPacket")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-6.89f, 0.84f);
        }
        // Only is_water is checked here. The in_rect case from the press falls to the else branch
        // and gets (9.21, -1.36).
        if (transform.name == "water")
        {
            if (GameManager.Instance.is_water)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.38f, 0.88f);
            }
            else
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(9.21f, -1.36f);
            }
        }
        if (transform.name == "melon1 (2)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-5.12f, 1.23f);
        }
        if (transform.name == "melon1 (3)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-5.22f, -1.16f);
        }
        if (transform.name == "g1")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(1.22f, 1.68f);
        }
        // These suffixed copies are matched by name only on release. On press they reach the hand
        // only through the grape1 or egg1 tag checks.
        if (transform.name == "g1 (3)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(2.95f, 2.27f);
        }
        if (transform.name == "g1 (5)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(4.76f, 2.72f);
        }
        if (transform.name == "g1 (8)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(6.44f, 2.3f);
        }
        if (transform.name == "g1 (10)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(8.37f, 1.55f);
        }
        // egg1 is matched again further down, so its hand ends at (-3.09, 0.54) rather than here.
        if (transform.name == "egg1")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.34f, 1.56f);
        }
        if (transform.name == "egg1 (1)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-0.79f, 0.41f);
        }
        if (transform.name == "egg1 (2)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.12f, 1.54f);
        }
        if (transform.name == "egg1 (3)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(1.75f, 0.36f);
        }
        if (transform.name == "egg1 (4)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.39f, 1.37f);
        }
        if (transform.name == "match_stick")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-3.45f, -1.98f);
        }
        if (transform.name == "grill")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.05f, 1.53f);
        }
        // Same release point as grill.
        if (transform.name == "pan")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-2.05f, 1.53f);
        }
        if (transform.name == "jug")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(2.03f, 0.65f);
        }
        if (transform.name == "pan2")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-3.05f, 0.75f);

        }
        if (transform.name == "bucket")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-1.5f, -0.9f);
        }
        if (transform.name == "e1 (2)")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(3.02f, 0.07f);
        }
        if (transform.name == "egg1")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(-3.09f, 0.54f);
        }
        if (transform.name == "egg_white")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(0.9f, -0.6f);
        }
        if (transform.name == "glass")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(2.2f, 0.1f);
        }
        if (transform.name == "melonp2")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(1.13f, -0.86f);
        }
        if (transform.name == "gr1")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(0.87f, -0.54f);
        }
        // towel1 and pipe_g share one release point.
        if (transform.name == "towel1")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(8.96f, -0.99f);
        }
        if (transform.name == "pipe_g")
        {
            GameObject.Find("hand").transform.localPosition = new Vector3(8.96f, -0.99f);
        }
    }

    /// <summary>
    /// Every success path removes this component before release, so OnMouseUp never runs for it;
    /// the cursor hidden on press is shown again here.
    /// </summary>
    private void OnDestroy()
    {
        // OnDestroy also runs when the object itself is destroyed or its scene unloads, so the
        // cursor comes back in those cases too.
        Cursor.visible = true;
    }
}
