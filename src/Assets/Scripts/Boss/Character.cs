/*
 * Base MonoBehaviour for combatants that stores hit points, attack, attack speed and interval,
 * move speed and armor behind plain get/set properties, and offers empty virtual Move, Attact and
 * Dead hooks for subclasses; BossEnemy overrides Dead.
 */
using UnityEngine;

public class Character : MonoBehaviour
{	
	protected int m_Hp;
	
	protected int m_Att;
	protected float m_AttSpeed;
	protected float m_AttInterval;
	
	protected float m_MoveSpeed;
	
	protected int m_Armor;
	
	protected float m_LastAttTime;
	
	protected float m_LifeTime;
	
	/// <summary>
	/// The setter stores any value, so Hp can go negative; BossEnemy relies on this by testing Hp
	/// &lt; 0.
	/// </summary>
	public int Hp
	{
		set{ m_Hp = value; }
		get{ return m_Hp; }
	}
	
	public int Att
	{
		set{ m_Att = value; }
		get{ return m_Att; }
	}
	
	public float AttSpeed
	{
		set{ m_AttSpeed = value; }
		get{ return m_AttSpeed; }
	}
	
	public float AttInterval
	{
		set{ m_AttInterval = value; }
		get{ return m_AttInterval; }
	}
	
	public float MoveSpeed
	{
		set{ m_MoveSpeed = value; }
		get{ return m_MoveSpeed; }
	}
	
	public int Armor
	{
		set{ m_Armor = value; }
		get{ return m_Armor; }
	}
	
	public virtual void Move() { /* nothing */ }
	public virtual void Attact() { /* nothing */ }
	public virtual void Dead() { /* nothing */ }
}
