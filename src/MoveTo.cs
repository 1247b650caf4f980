/*
 * Moves the object's height toward a preset up or down value with smooth damping, starting with
 * the stay value as its target. Each Up or Down call moves only one damped step, at most 0.5 units
 * per second, so it has to be called again each frame to finish the move.
 */
using System;

[Serializable]
public class MoveTo : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField] public UnityEngine.Vector3 up;
	[UnityEngine.SerializeField] public UnityEngine.Vector3 down;
	[UnityEngine.SerializeField] public UnityEngine.Vector3 stay;
	private float DampX;
	private float DampY;
	private float DampZ;
	private UnityEngine.Vector3 target;
	/// <summary>
	/// Damping velocity shared by Up and Down, so switching direction keeps the current speed.
	/// </summary>
	private float velocityY;
	
	public MoveTo()
	{
		DampX = 0.4f;
		DampY = 0.4f;
		DampZ = 0.4f;
	}
	
	public virtual void Start()
	{
		this.target = this.stay;
	}
	
	public virtual void Update()
	{
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.target, null))
		{
		}
	}
	
	public virtual void Down()
	{
		this.target = this.down;
		float y = UnityEngine.Mathf.SmoothDamp(this.transform.position.y, this.target.y, ref this.velocityY, this.DampY, 0.5f);
		UnityEngine.Vector3 position = this.transform.position;
		position.y = y;
		this.transform.position = position;
	}
	
	public virtual void Up()
	{
		UnityEngine.Debug.Log("UP");
		this.target = this.up;
		float y = UnityEngine.Mathf.SmoothDamp(this.transform.position.y, this.target.y, ref this.velocityY, this.DampY, 0.5f);
		UnityEngine.Vector3 position = this.transform.position;
		position.y = y;
		this.transform.position = position;
	}
}
