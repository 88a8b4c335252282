/*
 * CallWeb opens one of two web pages, chosen by actionNumber.
 */
using UnityEngine;

public class CrowdFunding : MonoBehaviour
{
    public static System.Diagnostics.Process C;
    [SerializeField] int actionNumber;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CallWeb()
    {
        if (actionNumber == 0)
        {
            // Process.Start with a URL hands it to the system's default handler. The returned
            // Process, kept in the static field C, may be null.
            C = System.Diagnostics.Process.Start("https://www.patreon.com/ExampleCreator");
        }

        if (actionNumber == 1)
        {
            C = System.Diagnostics.Process.Start("https://afdian.net/@ExampleCreator");
        }
    }
}
