// Stand-in for ScoreFlash (the on-screen message plug-in): each message pushed, and each new text of one, prints "flash TEXT".
using UnityEngine;
using NarayanaGames.ScoreFlashComponent;

public class ScoreFlash : MonoBehaviour
{
    public static ScoreFlash Instance;

    void Awake()
    {
        Instance = this;
    }

    public ScoreMessage PushLocal(string text) => new ScoreMessage { Text = text };

    /// <summary>
    /// The position is ignored in this stub, while ScoreFlash shows the message at that screen
    /// point.
    /// </summary>
    public ScoreMessage PushScreen(Vector2 position, string text) => new ScoreMessage { Text = text };

    public ScoreMessage PushScreen(Vector2 position, string text, Color color) => new ScoreMessage { Text = text };

    public ScoreMessage PushWorld(ScoreFlashFollow3D follower, string text) => new ScoreMessage { Text = text };
}

public class ScoreFlashFollow3D : MonoBehaviour
{
}

namespace NarayanaGames.ScoreFlashComponent
{
    public class ScoreMessage
    {
        string text;

        public bool FreezeOnRead;

        public string Text
        {
            get => text;
            set
            {
                text = value;
                System.Console.WriteLine("flash " + value);
            }
        }
    }
}
