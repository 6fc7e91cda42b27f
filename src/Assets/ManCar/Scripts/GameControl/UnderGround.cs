/*
 * A component that holds only a public inside flag and has no behaviour.
 */
using UnityEngine;

public class UnderGround : MonoBehaviour
{
	public bool inside;
   
}
