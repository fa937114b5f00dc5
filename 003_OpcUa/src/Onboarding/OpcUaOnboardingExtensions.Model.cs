using System;
using Opc.Ua;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Node factories of the Onboarding model that the other factories and node states call and
    /// that no other file holds.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
    }
}
