/*
 * Draws a magenta wire sphere of radius 0.25 at this object's position.
 */
using UnityEngine;

public class MovePoint : MonoBehaviour
{
	private void OnDrawGizmos()
	{
		Gizmos.color = Color.magenta;
		Gizmos.DrawWireSphere(transform.position, 0.25f);
	}

}
