using UnityEngine;

/// <summary>
/// Progress shared by all scenes. Its one instance lasts the whole run, so a value set in one
/// scene is still there in the next.
/// </summary>
public class GameManager {

	public static readonly GameManager Instance = new GameManager ();

	public int levelinfo, open_card, ctr, count, dropno, bubbleno, dotno, blocks, cut, btnpress;
	public bool from_menu, flag, flag1, flag2, is_water, in_rect, first_stretch, move_next, mov_car1, move_car;
	/// <summary>
	/// Where the object last picked up by a Drag was, so a missed drop puts it back.
	/// </summary>
	public Vector3 old_position;
}
