/*
 * An interface with no members, implemented by SpineAnimationPlayer.
 */
namespace MELRERO.Animations.ApplicationBusinessRules;

public interface IAnimationEventQueueController
{
}
