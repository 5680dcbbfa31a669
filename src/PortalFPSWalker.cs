/*
 * Adds a PortalGame component to this object on awake unless PortalGame.instance is already set.
 */
using UnityEngine;

public class PortalFPSWalker : FPSWalker
{
    public override void FPSWalkerAwake()
    {
        if (PortalGame.instance == null)
        {
            thisGO.AddComponent<PortalGame>();
        }
    }
}
