// Stands in for Plugin.Permissions: the status is Unknown until asked; a request gives the answer set here (the user allows by default).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
	public enum Permission { Location }

	public enum PermissionStatus { Denied, Granted, Unknown }
}

namespace Plugin.Permissions
{
	public static class CrossPermissions
	{
		public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
	}

	public class PermissionsImplementation
	{
		/// <summary>What the user answers to a request.</summary>
		public PermissionStatus Answer { get; set; } = PermissionStatus.Granted;

		/// <summary>The status now; Unknown until a request is answered.</summary>
		public PermissionStatus Status { get; set; } = PermissionStatus.Unknown;

		public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
		{
			return Task.FromResult(Status);
		}

		public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
		{
			if (Status != PermissionStatus.Granted)
				Status = Answer;
			return Task.FromResult(permissions.ToDictionary(p => p, p => Status));
		}
	}
}
