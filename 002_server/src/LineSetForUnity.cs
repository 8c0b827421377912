/*
 * Unity component base whose subclasses supply a LineSet through GetLineSet.
 */
using UnityEngine;
using de.prirorio.server.gamingbase.slotmachine.line;
using de.prirorio.server.gamingbase.slotmachine.factory;

public abstract class LineSetForUnity : MonoBehaviour
{
	public abstract LineSet GetLineSet ();
}
