/*
 * Names the seven process states with fixed integer values from 0 to 6.
 */
#nullable disable
namespace BraviMex.Communication.Events;

public enum ProcessStatus
{
    Draft = 0,
    Finished = 1,
    OfferDraft = 2,
    OfferCreated = 3,
    OfferSent = 4,
    OfferDeclined = 5,
    ClarificationPreparation = 6
}
