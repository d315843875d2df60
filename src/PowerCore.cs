/*
 * Playing starts the inherited install countdown; once it completes, the slot's cost is zeroed,
 * with repair unchanged.
 */
using UnityEngine;


public class PowerCore : Card
{
    public string fasjfhjbsd;

    public override void PlayEffect(CPUSlot slot)
    {
        installing = true;
    }

    public override void InSlot(Health healthScript)
    {
        
    }

    public override void InstallEffect(CPUSlot slot)
    {
        slot.cost = 0;
    }
}
