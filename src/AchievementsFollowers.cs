/*
 * Shows a message that follows this object on its first collision, then keeps rewriting that same
 * message with a running bump count.
 */
using System;
using UnityEngine;

public class AchievementsFollowers : MonoBehaviour  
{
    NarayanaGames.ScoreFlashComponent.ScoreMessage msg = null;
#pragma warning disable 414
    int counter = 1;
#pragma warning restore 414

    public void OnCollisionEnter(Collision ignored)
    {
        if (msg == null)
        {
            msg = ScoreFlash.Instance.PushWorld(GetComponent<ScoreFlashFollow3D>(), "Bumping");
            msg.FreezeOnRead = true;
        }

        // Reads the counter and then increments it, so the texts run "Bumped 1", "Bumped 2" and so
        // on.
        msg.Text = String.Format("Bumped {0}", counter++);
    }
}
