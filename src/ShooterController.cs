using UnityEngine;

public class ShooterController : MonoBehaviour
{
    [SerializeField]
    private GameObject Gun;							//Shooter's Gun
    [SerializeField]
    private ParticleSystem gunShotEffect;			//Gun shot particle effect
    private Transform player;						//player transform
    private GameObject playerObject;				
    private Transform shooterTransform;				//shooter object
    private Animator shooterAnimator;				//Shooter Animation
    private float shootInterval;					//Shooter interval for firing gun
    private float shootTimeStamp;					//Shooter Time
    private bool isFire;							//Shooter is ready for firing
    private bool isDead;							//shooter is dead
    private int attackDamagePlayer;					//damage by enemy shooter to player
   
    // Use this for initialization
    void Awake()
    {
        shooterTransform = transform;				//get current transform
        shooterAnimator = GetComponent<Animator>();	//shooter animator for animation of shooter	
        shootInterval = 2f;							//delays for firing Gun of Shooter NPC
    }

    void Start()
    {
        player = GameObject.FindWithTag("Player").transform;	//Get Transform of player
         playerObject = GameObject.FindWithTag("Player");		//get Player object
        // Each shot deals 3 damage.
        attackDamagePlayer = 3;												//damage by enemy shooter to player (in our case - dinosaur 3 tims shooter gun shoot)
    }

    // Update is called once per frame
    void Update()
    {
		//if Shooter is ready to Fire and Not Dead Yet
        if (isFire && !isDead)
        {
        	transform.LookAt(player);								//shooter NPC look at player to fire gun
            shootTimeStamp += Time.deltaTime;						//Calculate Time to fire Gun continously
            //fire when time exceeds 2 second
            if (shootTimeStamp > shootInterval)
            {
                shootTimeStamp = 0;
                Fire();
            }
        }
    }

	//fire the Gun ,only when ready to fire 
    void Fire()
    {
        if (isFire)
        {
            shooterAnimator.SetTrigger("IsShoot");	//set animation of firing gun
            // Stopping first restarts the effect even if the previous shot is still playing.
            gunShotEffect.Stop();										//Stop Particle effect of gun
            gunShotEffect.Play();										//Play Particle effect of gun
            SingeltonBase<SoundManager>.Instance.playShooterSound();								//play sound of Gun firing 
            Instantiate(Resources.Load("Effects/GunParticles"), Gun.transform.position, Gun.transform.rotation);								//create Gun particle on gun
            playerObject.GetComponent<PlayerController>().GetHit(attackDamagePlayer);				//send message for player to get hit by gun shot
        }
    }

	//shooter Dies
    public void ShooterDead()
    {																//Shooter Dead when it is detected by player
        isDead = true;
        shooterAnimator.SetBool("Death", true);
    }

	//called by player mouth
	//called when player tries to munch shooter
    public void GetEaten(Transform playerMouth)
    {
        ShooterDead();												//when enemy shooter is bitten/munched by player animal
        //player's mouth instantiate the blood
        Instantiate(Resources.Load("Effects/BloodCloud"), player.position + player.forward * 2, shooterTransform.rotation);

		//when Player Munches the enemy vibrate the device
        Handheld.Vibrate ();
        // Parenting to the mouth makes the shooter follow the bite until it is destroyed 2 seconds
        // later.
        shooterTransform.parent = playerMouth;						//assign player's mouth to shooter object
        shooterTransform.localPosition = new Vector3(0, -1f, 0);
        shooterTransform.localRotation = playerMouth.localRotation;
        // Setting world euler angles replaces the rotation copied on the line above.
        shooterTransform.transform.eulerAngles = new Vector3(0, 0, 0);

        float timeToDestroy = 2f;
        Destroy(gameObject, timeToDestroy);							//after 2 sec destroy the enemy Object;
    }

	//when shooter player is dead ,it releases it Gun 
    public void ReleaseGun()
    {
        Gun.GetComponent<BoxCollider>().enabled = true;			//enable release of  box collider for gun
        Gun.transform.parent = null;							//set Gun as independent parent it will let gun fall to the ground
        Gun.GetComponent<Rigidbody>().isKinematic = false;
    }

	//when player is on shooter NPC Area
    void OnTriggerEnter(Collider obj)
    {
       if (obj.CompareTag("Player"))						//when enemy detects the player/animal it is on shooter's  area
        {
            // This flag is global, so leaving any one shooter's area clears it even if the player
            // is still inside another.
            Variables.isHumanArea = true;
            isFire = true;
        }
    }
	
	//shooter NPC stops firing when the player leaves its area
    void OnTriggerExit(Collider obj)
    {
        if (obj.CompareTag("Player"))					//when enemy does not dectects the player/animal it is out of shooter's area
        {
            Variables.isHumanArea = false;
            isFire = false;
        }
    }
}
