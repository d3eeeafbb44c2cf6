/*
 * Nine animation states, numbered zero to eight in the listed order.
 */
using UnityEngine;

public enum Megatron2AnimationStates{

	Idle,
	Walk,
	Punch,
	Run,
	Kick,
	Death,
	HitReaction,
	Jump,
	Shoot
}
