/*
 * While painaa has set pressnow to 1 and ylhaalla has not reset it, each physics step that finds
 * takarengaskoodi's WheelContact grounded gives the takakumi hinge a zero-speed motor with 2000
 * torque, holding the joint still.
 */
using UnityEngine;

public class breakbutton : MonoBehaviour {
	public Rigidbody2D mopo;
	public Rigidbody2D takarengas;
	public GameObject takakumi;
	public HingeJoint2D hinge;
	public JointMotor2D motor;
	public GameObject takarengaskoodi;
	public int pressnow;
	// Use this for initialization
	void Start () {
		hinge = takakumi.GetComponent<HingeJoint2D> ();
		hinge.motor = motor;
	}
	void FixedUpdate(){
		if (takarengaskoodi.GetComponent<WheelContact> ().isGrounded == true && pressnow == 1) {
			hinge.useMotor = true;
			hinge.useLimits = false;
			motor.motorSpeed = 0;
			motor.maxMotorTorque = 2000;
			hinge.motor = motor;
		}
	}
	public void painaa(){
		
		pressnow = 1;
		  

	}
	public void ylhaalla(){
		pressnow = 0;
	}
}
