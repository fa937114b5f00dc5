/*
 * Connects the method nodes of a ProvisionableDeviceState to a provisioning runtime. BindToRuntime
 * checks its arguments and the device's required children, rejects conflicting permission
 * callbacks, and for a singleton runtime rejects ApplicationConfiguration children. All of these
 * checks happen before the device is changed, so a rejected device stays as it was. It then sets
 * IsSingleton, clears the other call-handler slots and installs typed async handlers. Those
 * handlers check and unpack the Variant arguments and pass the call to the runtime.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Binds declared device methods to the explicit device service.
/// </summary>
public static class ProvisionableDeviceRuntimeExtensions
{
    /// <summary>
    /// Adds typed method callbacks but retains the supplied
    /// <c>ExecutableFlag</c>.
    /// </summary>
    public static void BindToRuntime(
        this ProvisionableDeviceState device,
        ISystemContext context,
        IProvisionableDeviceRuntime runtime)
    {
        if (device is null)
        {
            throw new ArgumentNullException(nameof(device));
        }
        if (context is null)
        {
            throw new ArgumentNullException(nameof(context));
        }
        if (runtime is null)
        {
            throw new ArgumentNullException(nameof(runtime));
        }
        // Both the IsSingleton variable and the RequestTickets method must exist; without them the
        // device cannot be bound.
        if (device.IsSingleton is null || device.RequestTickets is null)
        {
            throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);
        }
        // Inspect the children before any instance metadata or method
        // binding, so a singleton device is not left partially configured
        // when it contains an ApplicationConfiguration component.
        if (device.SetRegistrarEndpoints is not null &&
            (device.SetRegistrarEndpoints.OnReadRolePermissions is not null ||
             device.SetRegistrarEndpoints.OnReadUserRolePermissions is not null))
        {
            // Read callbacks for role permissions would conflict with the fixed SecurityAdmin
            // permissions assigned below, so the binding stops here instead.
            throw new ServiceResultException(
                StatusCodes.BadInvalidState,
                "Registrar configuration already has dynamic role permissions.");
        }

        var children = new List<BaseInstanceState>();
        device.GetChildren(context, children);
        // For a singleton device, the first ApplicationConfiguration child found makes the binding
        // fail.
        if (runtime.IsSingleton)
        {
            foreach (BaseInstanceState child in children)
            {
                if (child is not BaseObjectState application)
                {
                    continue;
                }
                // A child counts as an ApplicationConfiguration in three cases: its C# type, an
                // exact type-definition match, or a subtype match through the type table when one
                // is available. Without a type table, subtypes are not detected.
                bool isMulti = application is ApplicationConfigurationState;
                if (!isMulti)
                {
                    NodeId type = application.TypeDefinitionId;
                    isMulti = type == ObjectTypeIds.ApplicationConfigurationType;
                    if (!isMulti &&
                        context.TypeTable is not null &&
                        context.TypeTable.IsTypeOf(
                            type,
                            ObjectTypeIds.ApplicationConfigurationType))
                    {
                        isMulti = true;
                    }
                }
                if (!isMulti)
                {
                    continue;
                }
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "A singleton device cannot expose separate ApplicationConfiguration components.");
            }
        }
        // This is the first change made to the device, and it is reached only after every check
        // above has passed.
        device.IsSingleton.Value = runtime.IsSingleton;
        // Replace any prior handler.
        device.RequestTickets.OnCall = null;
        device.RequestTickets.OnCallAsync = null;
        // The handler ignores the call context, method and object id and passes only the arguments
        // and cancellation to the runtime.
        device.RequestTickets.OnCallMethod2Async = (callContext, method, objectId, inputs, outputs, ct) =>
            RequestTicketsAsync(runtime, inputs, outputs, ct);

        // Restrict the optional method to the SecurityAdmin role.
        if (device.SetRegistrarEndpoints is not null)
        {
            // Only SecurityAdmin may browse or call the method. The same list is used for the user
            // role permissions, so both settings always agree.
            device.SetRegistrarEndpoints.RolePermissions =
            [
                new RolePermissionType
                {
                    RoleId = ObjectIds.WellKnownRole_SecurityAdmin,
                    Permissions =
                        (uint)(PermissionType.Browse | PermissionType.Call)
                }
            ];
            device.SetRegistrarEndpoints.UserRolePermissions =
                device.SetRegistrarEndpoints.RolePermissions;
            device.SetRegistrarEndpoints.OnCall = null;
            device.SetRegistrarEndpoints.OnCallAsync = null;
            // Unlike RequestTickets, this handler passes the call context on so the runtime can
            // check the caller's channel, session and role.
            device.SetRegistrarEndpoints.OnCallMethod2Async =
                (callContext, method, objectId, inputs, outputs, ct) =>
                    SetRegistrarEndpointsAsync(runtime, callContext, inputs, ct);
        }
    }

    private static async ValueTask<ServiceResult> RequestTicketsAsync(
        IProvisionableDeviceRuntime runtime,
        ArrayOf<Variant> inputs,
        List<Variant> outputs,
        CancellationToken cancellationToken)
    {
        // The method takes no inputs, and the caller must have set aside at least one output slot;
        // otherwise the result is an internal error.
        if (inputs.Count != 0)
        {
            return StatusCodes.BadTooManyArguments;
        }
        if (outputs.Count < 1)
        {
            return StatusCodes.BadInternalError;
        }
        ArrayOf<string> tickets =
            await runtime.RequestTicketsAsync(cancellationToken).ConfigureAwait(false);
        // The tickets overwrite the first output slot as one string array.
        outputs[0] = Variant.From(tickets);
        return ServiceResult.Good;
    }

    private static async ValueTask<ServiceResult> SetRegistrarEndpointsAsync(
        IProvisionableDeviceRuntime runtime,
        ISystemContext context,
        ArrayOf<Variant> inputs,
        CancellationToken cancellationToken)
    {
        // Exactly one argument is required; for example, zero inputs gives BadArgumentsMissing and
        // two gives BadTooManyArguments.
        if (inputs.Count != 1)
        {
            return inputs.Count == 0
                ? StatusCodes.BadArgumentsMissing
                : StatusCodes.BadTooManyArguments;
        }
        Variant value = inputs[0];
        // The single argument must decode as an array of ApplicationDescription structures,
        // otherwise BadTypeMismatch is returned.
        if (!value.TryGetStructure(out ArrayOf<ApplicationDescription> registrars))
        {
            return StatusCodes.BadTypeMismatch;
        }
        // Exceptions from the runtime, such as access or validation failures, are not turned into
        // a returned status here and pass straight up to the caller.
        await runtime.SetRegistrarEndpointsAsync(context, registrars, cancellationToken).ConfigureAwait(false);
        return ServiceResult.Good;
    }
}
