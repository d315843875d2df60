/*
 * Playing starts the inherited install countdown; once it completes, the slot heals two more per
 * frame.
 */
using UnityEngine;


public class NanobotSpray : Card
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
        slot.repair += 2;
    }
}
