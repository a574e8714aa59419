// Stand-in for the progress-bar UI component that the game screen's bars use: it holds the
// percent it shows.
using UnityEngine;

public class ProgressBar : MonoBehaviour
{
    public float currentPercent;
}
