/*
 * Turns a UserPrompt value into the text shown to the user. Each message is built from pieces
 * fetched with EmbeddedStringReader.ReadString by numeric id, joined with Environment.NewLine.
 * Some messages are also filled in with values from the LicenseManager passed in: the license key,
 * ExpiryDate or IntervalExpiryDate. Each call builds its string from scratch, so the class keeps
 * no state between calls.
 */
using System;

using ACSS = AppSvcs360Client.Services.Shared;

namespace App {

	static class PromptMessages {
		public enum UserPrompt {
			Activating,
			ActivationDataIsInvalidOnDisk,
			ActivationDataIsInvalidForSystem,
			ActivationDataNotReceived,
			ActivationInvalidProductId,
			ActivationIsMissing,
			ActivationLimitReached,
			ActivationNotAllowed,
			ActivationSucceeded,
			Connecting,
			ConnectionFailed,
			ConnectionSucceededActivation,
			ConnectionSucceededRegistration,
			Deactivating,
			DeactivationFailed,
			DeactivationSucceeded,
			ExistingRegistrationInfo,
			InternalServerError,
			IOActivationToDiskError,
			IORegistrationToDiskError,
			LicenseHasExpired,
			LicenseKeyIsInvalid,
			LicenseKeyNotFoundOnDisk,
			IntervalSyncRequired,
			Registering,
			RegistrationDataIsInvalidOnDisk,
			RegistrationDataIsInvalidForSystem,
			RegistrationDataNotReceived,
			RegistrationSucceeded
		};

		/// <summary>
		/// GetPromptMessage takes only a UserPrompt, so none of these status values affects the
		/// text it returns.
		/// </summary>
		public enum LicenseStatus {
			NotSet,
			IntervalCheckRequired,
			InvalidActivationOnDisk,
			InvalidActivationOnSystem,
			InvalidRegistrationOnDisk,
			InvalidRegistrationOnSystem,
			IsRegisteredAndCurrent,
			IsRegisteredButExpired,
			NotActivated,
			NotRegistered
		};

		/// <summary>
		/// Only the ActivationSucceeded, ExistingRegistrationInfo, IntervalSyncRequired,
		/// LicenseHasExpired and LicenseKeyIsInvalid branches read licenseManager. For every other
		/// prompt the argument is never touched, and a null there would throw only in those five
		/// branches.
		/// </summary>
		internal static string GetPromptMessage(UserPrompt prompt, LicenseManager licenseManager) {
			// Read before the switch because three branches append it as their last line:
			// ActivationIsMissing and the two paired invalid-data cases.
			string adminEmail = EmbeddedStringReader.ReadString( 127796 );

			switch ( prompt ) {
				case UserPrompt.Activating:
					return EmbeddedStringReader.ReadString( 128150 );

				case UserPrompt.ActivationDataNotReceived:
					// Most branches follow this shape: a first line, Environment.NewLine, then a
					// second line.
					return EmbeddedStringReader.ReadString( 128255 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 128389 );

				case UserPrompt.ActivationInvalidProductId:
					return EmbeddedStringReader.ReadString( 128440 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 128642 );

				case UserPrompt.ActivationIsMissing:
					return EmbeddedStringReader.ReadString( 128689 ) + Environment.NewLine + adminEmail;

				case UserPrompt.ActivationLimitReached:
					return EmbeddedStringReader.ReadString( 128796 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 128998 );
				
				case UserPrompt.ActivationNotAllowed:
					// The second piece uses the same id as ActivationInvalidProductId and
					// IORegistrationToDiskError. Changing the text behind that id changes all
					// three messages.
					return EmbeddedStringReader.ReadString( 129246 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 128642 );

				// The on-disk and for-system variants fall through to one shared message, so a
				// caller cannot tell them apart by its text.
				case UserPrompt.ActivationDataIsInvalidOnDisk:
				case UserPrompt.ActivationDataIsInvalidForSystem:
					return String.Concat( new string[] { EmbeddedStringReader.ReadString( 129394 ), Environment.NewLine,
					EmbeddedStringReader.ReadString( 129674 ), Environment.NewLine, adminEmail } );
				
				case UserPrompt.ActivationSucceeded:
					// The fetched text serves as a String.Format template, and the current license
					// key is its first argument.
					return String.Format( EmbeddedStringReader.ReadString( 129926 ), licenseManager.LicenseKey );
				
				case UserPrompt.Connecting:
					return EmbeddedStringReader.ReadString( 130001 );

				case UserPrompt.ConnectionFailed:
					return EmbeddedStringReader.ReadString( 130098 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 130197 );

				case UserPrompt.ConnectionSucceededActivation:
				case UserPrompt.ConnectionSucceededRegistration:
					return EmbeddedStringReader.ReadString( 130302 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 130393 );
				
				case UserPrompt.Deactivating:
					return EmbeddedStringReader.ReadString( 130474 );
				
				case UserPrompt.DeactivationFailed:
					return EmbeddedStringReader.ReadString( 130583 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 130638 );
				
				case UserPrompt.DeactivationSucceeded:
					return EmbeddedStringReader.ReadString( 130796 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 130859 );
				
				case UserPrompt.ExistingRegistrationInfo:
					// Three pieces are joined into one template before formatting, so placeholders
					// may sit in any of the three lines.
					string registrationInfo = String.Concat( new string[] { EmbeddedStringReader.ReadString( 131055 ), Environment.NewLine,
					EmbeddedStringReader.ReadString( 131130 ), Environment.NewLine, EmbeddedStringReader.ReadString( 131193 ) } );
					// Despite the variable name, this value comes from ExpiryDate and becomes
					// format argument 0; IntervalExpiryDate becomes argument 1. ToShortDateString
					// follows the current culture, so the date layout changes with the user's
					// locale.
					string activationDate = licenseManager.ExpiryDate.ToShortDateString();
					return String.Format( registrationInfo, activationDate, licenseManager.IntervalExpiryDate.ToShortDateString() );

				case UserPrompt.InternalServerError:
					return EmbeddedStringReader.ReadString( 131288 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 131409 );
				
				case UserPrompt.IOActivationToDiskError:
					return EmbeddedStringReader.ReadString( 131559 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 131684 );
				
				case UserPrompt.IORegistrationToDiskError:
					return EmbeddedStringReader.ReadString( 131890 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 128642 );
				
				case UserPrompt.IntervalSyncRequired:
					// The two-line template is concatenated first and then formatted, with the
					// interval expiry date as its only argument.
					string regDate = licenseManager.IntervalExpiryDate.ToShortDateString();
					return String.Format( EmbeddedStringReader.ReadString( 132556 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 132828 ), regDate );

				case UserPrompt.LicenseHasExpired:
					string expDate = licenseManager.ExpiryDate.ToShortDateString();
					return String.Format( EmbeddedStringReader.ReadString( 132009 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 132124 ), expDate );

				case UserPrompt.LicenseKeyIsInvalid:
					string infoMessage = EmbeddedStringReader.ReadString( 132229 ) + Environment.NewLine + EmbeddedStringReader.ReadString( 132308 );
					string failedlicenseID = "";
					// A null, empty or whitespace key leaves the format argument empty, so the
					// message is shown with no key detail rather than a blank field.
					if ( String.IsNullOrWhiteSpace( licenseManager.LicenseKey ) ) {
						failedlicenseID = String.Empty;
					}
					else {
						// Otherwise the key is wrapped by BuildExtendedPropMsg together with a
						// label text, and the result fills the template's argument.
						failedlicenseID = ACSS.Shared.BuildExtendedPropMsg( EmbeddedStringReader.ReadString( 132397 ), licenseManager.LicenseKey );
					}
					return String.Format( infoMessage, failedlicenseID );
				
				case UserPrompt.LicenseKeyNotFoundOnDisk:
					return EmbeddedStringReader.ReadString( 132408 );
				
				case UserPrompt.Registering:
					return EmbeddedStringReader.ReadString( 132953 );

				case UserPrompt.RegistrationDataIsInvalidOnDisk:
				case UserPrompt.RegistrationDataIsInvalidForSystem:
					return String.Concat( new string[] { EmbeddedStringReader.ReadString( 133040 ), Environment.NewLine,
					EmbeddedStringReader.ReadString( 133210 ), Environment.NewLine, adminEmail } );


				case UserPrompt.RegistrationDataNotReceived:
					return EmbeddedStringReader.ReadString( 133376 );

				case UserPrompt.RegistrationSucceeded:
					return EmbeddedStringReader.ReadString( 133514 );

				// Every named UserPrompt member has its own case, so this branch is reached only
				// by a value outside the declared set, such as an integer cast to the enum.
				default:
					return EmbeddedStringReader.ReadString( 133571 );
			}
		}
	}
}
