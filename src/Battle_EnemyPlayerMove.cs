/*
 * Drives the enemy fighter in a duel: it picks weapon-specific animation clips on its actor, walks
 * toward Target, attacks on a timer, and takes the player's hits against its own HP in
 * BattleManager. The Attack coroutine only moves and animates. AttackDamage re-checks range and
 * calls DamageC on Target's Battle_PlayerMove, which resolves the hit. Incoming hits arrive
 * through DamageC, which can end the duel through isDie and Die. The loop stops once either death
 * flag on BattleManager is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Battle_EnemyPlayerMove : MonoBehaviour 
{
	public DevCharacterBT_Enemy actor;
	/// <summary>
	/// m_last_anim records the last animation started. Only WALK is compared, so the walk clip is
	/// restarted only when coming from some other state.
	/// </summary>
	enum ANIM
	{
		NONE,
		WALK,
		ATTACK,
		DAMAGE,
		DEATH
	}

	ANIM m_last_anim;
	public GameObject Target;
	public GameObject playerImage;

	public Image playerHPBar;
	public Text playerInfo;
	public Text playerHpText;

	public GameObject ShieldBlock;
	public GameObject DamageText_Prefab;
	/// <summary>
	/// True while the Attack coroutine is running; it is set on entry and cleared when the loop
	/// exits.
	/// </summary>
	public bool Attack_CoOn;

	/// <summary>
	/// Starts the loop by its string name, which lets StopCoroutine("Attack") stop it. Unlike
	/// Attack_Start, it does not check Attack_CoOn.
	/// </summary>
	void Battle_Start()
	{
		StartCoroutine("Attack");
	}

	/// <summary>
	/// Bow and default both use the melee clip; only a staff gets its own attack animation.
	/// </summary>
	public void Attack1()
	{
		switch(this.actor.main_weapon_type)
		{
		case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
			{
				this.actor.PlayAnimation("anim_melee_attack1", false);
			}
			break;
		case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
			{
				this.actor.PlayAnimation("anim_staff_attack1", false);
			}
			break;
		default:
			{
				this.actor.PlayAnimation("anim_melee_attack1", false);
			}
			break;
		}	
	}
	public void Attack2()
	{
		switch(this.actor.main_weapon_type)
		{
		case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
			{
				this.actor.PlayAnimation("anim_melee_attack2", true);
			}
			break;
		case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
			{
				this.actor.PlayAnimation("anim_staff_attack2", true);
			}
			break;
		default:
			{
				this.actor.PlayAnimation("anim_melee_attack2", true);
			}
			break;
		}	
	}
	public void Stab()
	{
		this.actor.PlayAnimation("anim_melee_stab", true);
	}
	public void Casting()
	{
		this.actor.PlayAnimation("anim_staff_casting", true);
	}
	/// <summary>
	/// Unlike the attack methods, each of the three weapon branches here plays its own damage clip.
	/// </summary>
	public void Damage()
	{
		switch(this.actor.main_weapon_type)
		{
		case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
			{
				this.actor.PlayAnimation("anim_bow_damage", true);
			}
			break;
		case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
			{
				this.actor.PlayAnimation("anim_staff_damage", true);
			}
			break;
		default:
			{
				this.actor.PlayAnimation("anim_melee_damage", true);
			}
			break;
		}	
	}
	public void Death()
	{
		this.actor.PlayAnimation("anim_death1", true);
	}
	public void Idle()
	{
		switch(this.actor.main_weapon_type)
		{
		case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
			{
				this.actor.PlayAnimation("anim_bow_idle", false);
			}
			break;
		case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
			{
				this.actor.PlayAnimation("anim_staff_idle", false);
			}
			break;
		default:
			{
				this.actor.PlayAnimation("anim_melee_idle", false);
			}
			break;
		}
	}
	public void Jump()
	{
		switch(this.actor.main_weapon_type)
		{
		case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
			{
				this.actor.PlayAnimation("anim_bow_jump", true);
			}
			break;
		case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
			{
				this.actor.PlayAnimation("anim_staff_jump", true);
			}
			break;
		default:
			{
				this.actor.PlayAnimation("anim_melee_jump", true);
			}
			break;
		}
	}
	public void Walk()
	{
		switch(this.actor.main_weapon_type)
		{
		case Tallelio.PACKAGE_TYPE.WEAPON_BOW:
			{
				this.actor.PlayAnimation("anim_bow_walk", false);
			}
			break;
		case Tallelio.PACKAGE_TYPE.WEAPON_STAFF:
			{
				this.actor.PlayAnimation("anim_staff_walk", false);
			}
			break;
		default:
			{
				this.actor.PlayAnimation("anim_melee_walk", false);
			}
			break;
		}
	}
		
	/// <summary>
	/// Each pass first turns the sprite toward Target by flipping 180 degrees on y when the target
	/// is to the left. It then either walks or attacks, based on the distance measured before any
	/// movement. The do-while checks the death flags only after a pass, so the body runs at least
	/// once.
	/// </summary>
	IEnumerator Attack()
	{
		Attack_CoOn = true;
		do
		{
			Vector2 dir = Target.transform.position - transform.position;

			if(dir.x<0)
			{
				transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			}
			else
			{
				transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}

			float distance = Vector2.Distance(gameObject.transform.position, Target.transform.position);

			if( distance > 0.5f)
			{
				if(m_last_anim != ANIM.WALK)
				{
					Walk();
					m_last_anim = ANIM.WALK;
				}
				// This moves toward Target at bt_Enemy_playerMoveSpeed units per second. With
				// speed 2 and deltaTime 0.02, each frame covers 0.04.
				transform.Translate(dir.normalized * BattleManager.Instance.bt_Enemy_playerMoveSpeed * Time.deltaTime, Space.World);
			}
			if( distance <= 0.5f)
			{
				//ANIM.ATTACK 상태로 애니메이션 캐릭터를 Target 방향으로 바라보게한다.
	
				float dist2 = Vector2.Distance(gameObject.transform.position, Target.transform.position);
				if(dist2 <= 0.5f)
				{
					if(dir.x >= 0 && (Target.transform.position - transform.position).x >= 0 )
					{
						transform.rotation = Quaternion.Euler(0f, 0f, 0f);
						SoundManager.Instance.PlaySound("sword");
						// The integer Range(0,3) yields 0, 1 or 2, so Attack1 plays two times in
						// three and Attack2 one time in three.
						if (UnityEngine.Random.Range(0,3) != 0){
							Attack1();
						} else {
							Attack2();
						}
						m_last_anim = ANIM.ATTACK;
					}
					else if((Target.transform.position - transform.position).x < 0 )
					{
						transform.rotation = Quaternion.Euler(0f, 180f, 0f);
						SoundManager.Instance.PlaySound("sword");
						if (UnityEngine.Random.Range(0,3) != 0){
							Attack1();
						} else {
							Attack2();
						}
						m_last_anim = ANIM.ATTACK;
					}
				}
				// The pause after a swing is bt_Enemy_attackSpeed seconds, so a larger value means
				// slower attacks. The 0.01 second wait below follows every pass.
				yield return new WaitForSeconds(BattleManager.Instance.bt_Enemy_attackSpeed);
			}
			yield return new WaitForSeconds( 0.01f );
		}
		while( !BattleManager.Instance.bt_Enemy_PlayerDie && !BattleManager.Instance.bt_playerDie);
		Attack_CoOn = false;
	}

	/// <summary>
	/// This re-checks range when it is called, so a target that has moved more than 0.5 away takes
	/// no damage. The damage math runs on the receiving side, in Battle_PlayerMove.DamageC.
	/// </summary>
	public void AttackDamage()
	{

		Vector2 dir = Target.transform.position - transform.position;
		
		if(dir.x<0)
		{
			transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		}
		else
		{
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
		
		float distance = Vector2.Distance(gameObject.transform.position, Target.transform.position);
		
		if( distance <= 0.5f)
		{
			//ANIM.ATTACK 상태로 애니메이션 캐릭터를 Target 방향으로 바라보게한다.
			
			float dist2 = Vector2.Distance(gameObject.transform.position, Target.transform.position);
			if(dist2 <= 0.5f)
			{
				if(dir.x >= 0 && (Target.transform.position - transform.position).x >= 0 )
				{
					transform.rotation = Quaternion.Euler(0f, 0f, 0f);
					Target.GetComponent<Battle_PlayerMove>().DamageC();
				}
				else if((Target.transform.position - transform.position).x < 0 )
				{
					transform.rotation = Quaternion.Euler(0f, 180f, 0f);
					Target.GetComponent<Battle_PlayerMove>().DamageC();
				}
			}
		}
	}

	void Update()
	{
		// The bar fills in proportion to HP, so 300 of 1200 gives 0.25.
		playerHPBar.fillAmount = BattleManager.Instance.bt_Enemy_playerCurrent_hp / BattleManager.Instance.bt_Enemy_max_hp;
		playerInfo.text = "Lv " + BattleManager.Instance.bt_Enemy_playerLevel + " " + BattleManager.Instance.bt_Enemy_playerName;
		playerHpText.text = BattleManager.Instance.bt_Enemy_playerCurrent_hp.ToString("n0") + "/" + BattleManager.Instance.bt_Enemy_max_hp.ToString("n0");
		
		if(!BattleManager.Instance.bt_Enemy_PlayerDie)
		{
			// While alive, the enemy is clamped to the rectangle x from -2.6 to 2.6 and y from 2.0
			// to 3.2.
			Vector3 minPosition = new Vector3(-2.6f, 2.0f, 0f);
			Vector3 maxPosition = new Vector3(2.6f, 3.2f, 0f);
			transform.position = new Vector3(Mathf.Clamp(transform.position.x, minPosition.x, maxPosition.x), Mathf.Clamp(transform.position.y, minPosition.y, maxPosition.y), transform.position.z);
		}
	}
	void LateUpdate()
	{
		if(BattleManager.Instance.bt_Enemy_PlayerDie)
		{
		}
	}

	/// <summary>
	/// Resolves a player hit on this enemy. The dodge chance is ((enemy level + 50) - (player level
	/// + bt_Enemy_miss)) / 500, so levels 10 and 10 with miss 20 give 30/500, or 6 percent. The
	/// critical chance is ((player level + 50) - (enemy level - bt_critical_per)) / 1200, so the
	/// same levels with crit 30 give 90/1200, or 7.5 percent. A critical doubles the roll before
	/// defense is subtracted.
	/// </summary>
	public void DamageC()
	{	
		float hitValue = 0;
		float dodgeRate=UnityEngine.Random.Range(0f,1.0f);
		float criRate=UnityEngine.Random.Range(0f,1.0f);
		
		if( dodgeRate < ( (BattleManager.Instance.bt_Enemy_playerLevel+50f)-(BattleManager.Instance.bt_playerLevel +BattleManager.Instance.bt_Enemy_miss ) ) / 500 )
		{
			hitValue = 0;
		}
		else if(criRate < ((BattleManager.Instance.bt_playerLevel+50f )-(BattleManager.Instance.bt_Enemy_playerLevel - BattleManager.Instance.bt_critical_per))/1200)
		{
			SoundManager.Instance.PlaySound("hit");
			SoundManager.Instance.PlaySound("hit");
			hitValue = UnityEngine.Random.Range(BattleManager.Instance.bt_attackMin, BattleManager.Instance.bt_attackMax)*2f - BattleManager.Instance.bt_Enemy_defense;
		}
		else
		{
			SoundManager.Instance.PlaySound("hit");
			hitValue = UnityEngine.Random.Range(BattleManager.Instance.bt_attackMin, BattleManager.Instance.bt_attackMax) - BattleManager.Instance.bt_Enemy_defense;
		}
		
		// A dodge leaves hitValue at 0, which still reaches the HP subtraction. Only a negative
		// result shows the shield for 0.3 seconds and passes -1 to the damage text without
		// touching HP.
		if(hitValue < 0)
		{
			ShieldBlock.SetActive(true);
			Invoke("Block", 0.3f);
			hitValue = -1f;
		}
		else
		{
			BattleManager.Instance.bt_Enemy_playerCurrent_hp -= hitValue;
		}
		// The floating number appears on screen 0.5 units above the enemy and is destroyed after
		// one second.
		GameObject damageTxt = Instantiate (DamageText_Prefab, Camera.main.WorldToScreenPoint(this.gameObject.transform.position + new Vector3(0, 0.5f)), Quaternion.Euler (Vector3.zero));
		
		damageTxt.GetComponent<Text> ().color = new Vector4 (255f,255,0,255);
		damageTxt.GetComponent<Damage_Text> ().Text (hitValue);
		
		m_last_anim = ANIM.DAMAGE;
		
		Destroy (damageTxt, 1f);
		isDie();
	}

	public void isDie()
	{
		if(BattleManager.Instance.bt_Enemy_playerCurrent_hp <= 0)
		{
			Die();
		}
	}

	public void Block()
	{
		ShieldBlock.SetActive(false);
	}
	/// <summary>
	/// Setting bt_Enemy_PlayerDie ends this object's Attack loop and the bottom view's clock on
	/// their next check.
	/// </summary>
	public void Die()
	{
		SoundManager.Instance.StopSound("BGM");
		BattleManager.Instance.bt_Enemy_PlayerDie = true;
		m_last_anim = ANIM.DEATH;

		BattleManager.Instance.Battle_ResultView();
	}

	/// <summary>
	/// Guards against running two attack loops at once. Attack_CoOn is cleared when the loop
	/// ends on a death, and by BattleManager.Battle_Setting for a fresh duel.
	/// </summary>
	public void Attack_Start()
	{
		if(!Attack_CoOn)
			StartCoroutine("Attack");
	}
}
