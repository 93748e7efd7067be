/*
 * Flies the airplane and handles crash and restart through the static gameover state. A collision
 * sets state 1 and turns on gravity. The next Update gives one crashforce push and moves to state
 * 2, where Enter or Return resets the plane to state 0. In state 0 the plane pitches, rolls, moves
 * at speed and gains lift from speed. After that the position wraps at 900 on x and z and is
 * capped at height 1000.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class moveairplane : MonoBehaviour
{
    public moveairplane()
    {
        pseudogravitation = -0.3f;
    }

    public virtual void Update()
    {
        airplaneangley = transform.eulerAngles.y;
        // The && binds tighter than ||, so this means state 2 with either Enter or Return held.
        if (gameover == 2 && Input.GetKey("enter") || gameover == 2 && Input.GetKey("return"))
        {
            gameover = 0;
            rigidbody.useGravity = false;
            transform.position = new Vector3(0, 1.67f, 0);
            transform.eulerAngles = new Vector3(0, 0, 0);
        }

        if (gameover == 1)
        {
            rigidbody.AddRelativeForce(0, 0, crashforce);
            gameover = 2;
        }

        // F2 acts in every state. Because these fields are static, zeroing speed and gameover
        // keeps them from carrying into scene 0.
        if (Input.GetKey("f2"))
        {
            speed = 0;
            gameover = 0;
            rigidbody.useGravity = false;
            Application.LoadLevel(0);
        }

        if (gameover == 0)
        {
            // Euler angles read 0 to 360, so a pitch of -10 is stored as 350.
            rotationx = (int) transform.eulerAngles.x;
            rotationy = transform.eulerAngles.y;
            rotationz = transform.eulerAngles.z;
            positionx = transform.position.x;
            positiony = transform.position.y;
            positionz = transform.position.z;
            // Only above speed 595: input at or below 0 pitches at 80 degrees per second, and
            // positive input is scaled by 0.8 minus divesalto.
            if (!(Input.GetAxis("Vertical") > 0) && !(speed <= 595))
                transform.Rotate(Input.GetAxis("Vertical") * Time.deltaTime * 80, 0, 0);
            if (!(Input.GetAxis("Vertical") <= 0) && !(speed <= 595))
                transform.Rotate((0.8f - divesalto) * (Input.GetAxis("Vertical") * Time.deltaTime * 80), 0, 0);
            // With z between 0 and 90, 45 gives -0.99. With z above 270 and input not negative,
            // the result is 7.92 minus z times 0.022, so 315 gives 0.99 and 270 gives 1.98, which
            // is then clamped.
            if (!(Input.GetAxis("Horizontal") > 0) && !(rotationz <= 0) && !(rotationz >= 90))
                rightleftsoft = rotationz * 2.2f / 100 * -1;
            if (!(Input.GetAxis("Horizontal") < 0) && !(rotationz <= 270)) rightleftsoft = 7.92f - rotationz * 2.2f / 100;
            if (!(rightleftsoft <= 1)) rightleftsoft = 1;
            if (!(rightleftsoft >= -1)) rightleftsoft = -1;
            if (!(rightleftsoft <= -0.01f) && !(rightleftsoft >= 0.01f)) rightleftsoft = 0;
            rightleftsoftabs = Mathf.Abs(rightleftsoft);
            // A pitch of 30 gives 0.3, which scales positive pitch input by 0.5. Above 90 the
            // scale becomes 1.0, and exactly 90 keeps the old value.
            if (rotationx < 90) divesalto = rotationx / 100f;
            if (rotationx > 90) divesalto = -0.2f;
            if (rotationx < 90) diveblocker = rotationx / 200f;
            else diveblocker = 0;
            if (!(rotationz >= 180) && !(Input.GetAxis("Horizontal") <= 0))
                transform.Rotate(0, 0, rightleftsoft * Time.deltaTime * 80);
            if (!(rotationz <= 180) && !(Input.GetAxis("Horizontal") >= 0))
                transform.Rotate(0, 0, rightleftsoft * Time.deltaTime * 80);
            if (!Input.GetButton("Horizontal"))
            {
                if (!(rotationz >= 135)) transform.Rotate(0, 0, rightleftsoftabs * Time.deltaTime * -100);
                if (!(rotationz <= 225)) transform.Rotate(0, 0, rightleftsoftabs * Time.deltaTime * 100);
            }

            transform.Translate(0, 0, speed / 20 * Time.deltaTime);
            if (!(speed >= 0)) speed = 0;
            // With neither Fire button held, speed drifts toward 700 at 240 per second from above
            // 595. At or below 595 it stays put.
            if (!Input.GetButton("Fire1") && !Input.GetButton("Fire2") && !(speed <= 595) && !(speed >= 700))
                speed += Time.deltaTime * 240f;
            if (!Input.GetButton("Fire1") && !Input.GetButton("Fire2") && !(speed <= 595) && !(speed <= 700))
                speed -= Time.deltaTime * 240f;
            // Lift uses the previous frame's uplift, which is speed minus 700. So 600 sinks 10
            // units per second, and 700 holds level.
            transform.Translate(0, uplift * Time.deltaTime / 10f, 0);
            uplift = -700 + speed;

            if (Input.GetKey("1"))
            {
                var position = transform.position;
                position.y = 200;
                transform.position = position;
                speed = 700;
            }
        }

        // The else-if chain fixes at most one axis per frame. Passing +900 sends the plane to 0,
        // and passing -900 sends it to +900.
        if (!(transform.position.x <= 900f))
        {
            var position = transform.position;
            position.x = 0;
            transform.position = position;
        }
        else if (!(transform.position.x > -900f))
        {
            var position = transform.position;
            position.x = 900f;
            transform.position = position;
        }
        else if (!(transform.position.z <= 900f))
        {
            var position = transform.position;
            position.z = 0;
            transform.position = position;
        }
        else if (!(transform.position.z > -900f))
        {
            var position = transform.position;
            position.z = 900f;
            transform.position = position;
        }

        if (!(positiony <= 1000))
        {
            var position = transform.position;
            position.y = 1000;
            transform.position = position;
        }
    }

    // A crash: the next Update gives the one push of crashforce.
    public virtual void OnCollisionEnter(Collision collision)
    {
        gameover = 1;
        rigidbody.useGravity = true;
    }

    public virtual void Main()
    {
    }

    [NonSerialized] public static float airplaneangley;

    /// <summary>
    /// 0 means flying, 1 means a crash was just detected, and 2 means crashed and waiting for
    /// restart.
    /// </summary>
    [NonSerialized] public static int gameover;

    public int crashforce;

    [NonSerialized] public static int rotationx;

    [NonSerialized] public static float rotationy;

    [NonSerialized] public static float rotationz;

    public float positionx;

    [NonSerialized] public static float positiony;

    public float positionz;

    [NonSerialized] public static float speed;

    public float uplift;

    public float pseudogravitation;

    public float rightleftsoft;

    public float rightleftsoftabs;

    public float divesalto;

    public float diveblocker;
}
