/*
 * Enemy that turns toward a target and moves forward while the target is within range, loses one
 * health per particle hit, and is destroyed after its fifth collision or once health reaches zero.
 * Dying through health first spawns the death and health prefabs at its position and rotation. The
 * target defaults to the object tagged "Player" when none is assigned.
 */
using UnityEngine;

public class followplayer : MonoBehaviour
{
    public int ENEMY_HEALTH = 30;
    public float nextFire = 1;
    private float fireRate = 1.5f;
    public Transform enemyBullet;
    public Transform lookAtTarget;
    
    public int range;
    public float damp;
    public int speed;
    public Transform death;
    public Transform health;
    
    public int secTillProjectileGone = 2;
    public int hittt;

    public virtual void Awake()
    {
        // Searched only once, in Awake; a target assigned in the inspector is kept.
        if (!lookAtTarget)
        {
            lookAtTarget = GameObject.FindWithTag("Player").transform;
        }
    }

    public virtual void Update()
    {
    Debug.Log("hit");
        if (ENEMY_HEALTH <= 0)
        {

            Instantiate(death, transform.position, transform.rotation);
            Instantiate(health, transform.position, transform.rotation);
            Debug.Log("DEAD");
            Destroy(gameObject);
        }

        if (lookAtTarget)
        {
            if (CanAttackTarget())
            {
                transform.LookAt(lookAtTarget);
                Quaternion rotation = Quaternion.LookRotation(lookAtTarget.position - transform.position);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, damp);
                // Moves along its own forward axis, so speed is in units per second toward the
                // faced target.
                transform.Translate(0, 0, speed * Time.deltaTime);
            } 
        }
    }

    public virtual void Shoot()
    {
        if(Time.time >= nextFire)
        {
            // With fireRate 1.5, a shot at time 10 blocks further shots until time 11.5.
            nextFire = Time.time + fireRate;
            Transform shootEnemy = (Transform)Instantiate(enemyBullet, transform.position, transform.rotation);
            shootEnemy.rigidbody.velocity = transform.forward * speed;
        }
        
    }

    public virtual bool CanAttackTarget()
    {
        // The range is inclusive: a target exactly range units away counts as attackable.
        return Vector3.Distance(transform.position, lookAtTarget.position) <= range;
    }
    
    public virtual void OnParticleCollision()
    {
        Debug.Log("hit");
        ENEMY_HEALTH += -1;
    }
    
    public virtual void OnCollisionEnter(Collision hit)
    {
        hittt++;
        checkhit();


    }



        public virtual void checkhit()
    {
        // Every collision with any object increments hittt, so the fifth collision destroys this
        // enemy.
        if (hittt == 5)
        {
            Debug.Log("the round thingy robot has been hit with a player bullet");
            Destroy(gameObject);
        }
    }
    
}
