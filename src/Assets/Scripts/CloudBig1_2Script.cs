/*
 * Runs a scripted entrance for a large cloud. On Start it grows fatCloud, schedules three sounds
 * and queues a chain of delayed iTween moves: the cloud drops in at x 153, bounces there, then
 * slides left to x 136. At one second CloudStart sets isStart, and from then on every Update hides
 * the parachute and fatCloud, plays the roll animation and freezes rotation. Once x reaches 136.6
 * or less, Update launches six block pieces to the right and throws the cloud up and right under
 * gravity, a single time because isShot guards it.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class CloudBig1_2Script : MonoBehaviour
{
    /// <summary>
    /// Set by CloudStart one second after Start and never cleared here, so the started branch in
    /// Update runs on every later frame.
    /// </summary>
    public bool isStart = false;
    [SerializeField] GameObject CloudPar;
    /// <summary>
    /// Keeps the launch to the first frame past the x threshold; without it the pieces and the
    /// cloud's velocity would be reset every frame after that.
    /// </summary>
    bool isShot = false;
    /// <summary>
    /// Entries 0 to 5 are launched at the threshold and entry 6 is shown when rolling starts, so
    /// the array needs at least seven entries.
    /// </summary>
    [SerializeField] GameObject[] block1_pieces;
    [SerializeField] GameObject fatCloud;

    [SerializeField] AudioSource onGroundSource;
    [SerializeField] AudioSource attackSource;

    void PlaySound()
    {
        onGroundSource.Play();
    }

    void AttackSound()
    {
        attackSource.Play();
    }

    void Start()
    {
        fatCloud.SetActive(true);

        // Scales fatCloud to x and y scale 1 and z scale 0 over one second.
        var ht = new Hashtable();
        ht.Add("x", 1);
        ht.Add("y", 1);
        ht.Add("z", 0);
        ht.Add("time", 1);
        ht.Add("easeType", iTween.EaseType.easeOutCubic);
        iTween.ScaleTo(fatCloud, ht);

        // Sound times follow the move chain below, where the cloud lands at about 2.0, 2.4 and 2.8
        // seconds; the attack sound at 2.75 comes just before the slide starts at 2.8.
        Invoke("PlaySound", 2);
        Invoke("PlaySound", 2.35f);
        Invoke("AttackSound", 2.75f);


        // CloudStart fires at one second, the moment the first move begins.
        Invoke("CloudStart", 1);
        // First move starts after a one-second delay and takes one second, so the cloud reaches y
        // -3 at x 153 at t = 2.
        var hashtableMoveX = new Hashtable();
        hashtableMoveX.Add("x", 153);
        hashtableMoveX.Add("y", -3);
        hashtableMoveX.Add("z", 0);
        hashtableMoveX.Add("time", 1);
        hashtableMoveX.Add("delay", 1);
        hashtableMoveX.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, hashtableMoveX);

        // The bounces are chained only by their delays. Each 0.2-second move starts as the
        // previous one ends, giving y -1 at 2.2 s, -3 at 2.4, -2 at 2.6 and -3 at 2.8. Changing
        // one time or delay means shifting every later delay to keep the chain gapless.
        var hashtableMoveX1 = new Hashtable();
        hashtableMoveX1.Add("x", 153);
        hashtableMoveX1.Add("y", -1f);
        hashtableMoveX1.Add("z", 0);
        hashtableMoveX1.Add("time", 0.2f);
        hashtableMoveX1.Add("delay", 2f);
        hashtableMoveX1.Add("easeType", iTween.EaseType.easeOutCubic);
        iTween.MoveTo(this.gameObject, hashtableMoveX1);

        var hashtableMoveX2 = new Hashtable();
        hashtableMoveX2.Add("x", 153);
        hashtableMoveX2.Add("y", -3);
        hashtableMoveX2.Add("z", 0);
        hashtableMoveX2.Add("time", 0.2f);
        hashtableMoveX2.Add("delay", 2.2f + 0);
        hashtableMoveX2.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, hashtableMoveX2);

        var hashtableMoveX3 = new Hashtable();
        hashtableMoveX3.Add("x", 153);
        hashtableMoveX3.Add("y", -2f);
        hashtableMoveX3.Add("z", 0);
        hashtableMoveX3.Add("time", 0.2f);
        hashtableMoveX3.Add("delay", 2.4f + 0);
        hashtableMoveX3.Add("easeType", iTween.EaseType.easeOutCubic);
        iTween.MoveTo(this.gameObject, hashtableMoveX3);

        var hashtableMoveX4 = new Hashtable();
        hashtableMoveX4.Add("x", 153);
        hashtableMoveX4.Add("y", -3);
        hashtableMoveX4.Add("z", 0);
        hashtableMoveX4.Add("time", 0.2f);
        hashtableMoveX4.Add("delay", 2.6f + 0);
        hashtableMoveX4.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, hashtableMoveX4);


        // Slides from x 153 to 136 between 2.8 and 3.3 seconds. The slide ends past the 136.6
        // threshold, so the launch in Update fires during this move.
        var hashtableMoveX5 = new Hashtable();
        hashtableMoveX5.Add("x", 136);
        hashtableMoveX5.Add("y", -3);
        hashtableMoveX5.Add("z", 0);
        hashtableMoveX5.Add("time", 0.5);
        hashtableMoveX5.Add("delay", 2.8f);
        hashtableMoveX5.Add("easeType", iTween.EaseType.easeInQuad);
        iTween.MoveTo(this.gameObject, hashtableMoveX5);

    }

    // Update is called once per frame
    void Update()
    {
        if (isStart)
        {
            // Read before CloudPar is hidden on the next line, so piece 6 appears only if the
            // parachute was active on the first started frame; on later frames this is false.
            if (CloudPar.active)
            {
                block1_pieces[6].SetActive(true);
            }
            CloudPar.SetActive(false);
            fatCloud.SetActive(false);
            GetComponent<Animator>().Play("BigCloudRoll");
            GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        }

        if (!isShot)
        {
            // x falls to 136.6 near the end of the final slide to 136.
            if (transform.position.x <= 136.6f)
            {
                block1_pieces[0].SetActive(true);
                block1_pieces[0].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[1].SetActive(true);
                block1_pieces[1].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[2].SetActive(true);
                block1_pieces[2].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[3].SetActive(true);
                block1_pieces[3].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[4].SetActive(true);
                block1_pieces[4].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[5].SetActive(true);
                block1_pieces[5].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                isShot = true;
                GetComponent<Rigidbody2D>().gravityScale = 4;
                // With gravityScale 4, a velocity of 15,24 sends the cloud in an arc up and to the
                // right.
                GetComponent<Rigidbody2D>().velocity = new Vector2(15, 24);
            }

        }
    }

    void CloudStart()
    {
        isStart = true;
    }

}
