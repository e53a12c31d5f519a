/*
 * Presents the saved profile as an editable list of typed items and writes single edits back.
 * OnActivated rebuilds UserProfile from the profile service, turning each field into a number,
 * date or options item whose Id names the field. The view returns an edited item through
 * UpdateProfileCommand, which switches on that Id, converts the value back and saves the whole
 * profile. Gender travels as resource-string keys and activity level as enum names, so the
 * conversions in both directions must agree.
 */
namespace Libra.Core.ViewModel.Profile
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using MvvmMobile.Core.Common;
	using MvvmMobile.Core.ViewModel;
	using Model;
	using Service;

	public class ProfileViewModel : BaseViewModel, IProfileViewModel
	{
		/// <summary>
		/// Base for one row of the profile list; Type tells the view which editor to show. Each As
		/// method uses the as operator, so it returns null when the item is a different subclass.
		/// </summary>
		public abstract class ProfileViewModelItem
		{
			public enum ProfileItemTypes
			{
				EditNumber,
				EditDate,
				EditOptions
			}

			public int Id { get; set; }
			public ProfileItemTypes Type { get; set; }
			public string Title { get; set; }
			public bool IsDetailItem { get; set; }
			public bool ReadOnly { get; set; }

			public ProfileViewModelItemNumber AsNumber() => this as ProfileViewModelItemNumber;

			public ProfileViewModelItemDate AsDate() => this as ProfileViewModelItemDate;

			public ProfileViewModelItemOptions AsOptions() => this as ProfileViewModelItemOptions;

			/// <summary>
			/// Each override copies every property into a new instance of the same subclass.
			/// </summary>
			public abstract ProfileViewModelItem MakeCopy();
		}

		public class ProfileViewModelItemNumber : ProfileViewModelItem
		{
			public int Value { get; set; }
			public string Unit { get; set; }

			public override ProfileViewModelItem MakeCopy() =>
				new ProfileViewModelItemNumber
				{
					Id = Id,
					Type = Type,
					Title = Title,
					IsDetailItem = IsDetailItem,
					Value = Value,
					Unit = Unit,
					ReadOnly = ReadOnly
				};
		}

		public class ProfileViewModelItemDate : ProfileViewModelItem
		{
			public DateTime Value { get; set; }

			public override ProfileViewModelItem MakeCopy() =>
				new ProfileViewModelItemDate
				{
					Id = Id,
					Type = Type,
					Title = Title,
					IsDetailItem = IsDetailItem,
					Value = Value,
					ReadOnly = ReadOnly
				};
		}

		public class ProfileViewModelItemOptions : ProfileViewModelItem
		{
			public string Value { get; set; }
			public List<string> Options { get; set; }

			/// <summary>
			/// Options is copied by reference, so the copy and the source share one list.
			/// </summary>
			public override ProfileViewModelItem MakeCopy() =>
				new ProfileViewModelItemOptions
				{
					Id = Id,
					Type = Type,
					Title = Title,
					IsDetailItem = IsDetailItem,
					Value = Value,
					Options = Options,
					ReadOnly = ReadOnly
				};
		}

		/// <summary>
		/// These are the item Ids that UpdateProfileCommand switches on. OnActivated lists the
		/// items in this same order, so each Id also equals the item's index in UserProfile.
		/// </summary>
		public const int ProfileValueWeight = 0;
		public const int ProfileValueHeight = 1;
		public const int ProfileValueBorn = 2;
		public const int ProfileValueActivityLevel = 3;
		public const int ProfileValueGender = 4;

		private readonly IProfileService _profileService;
		private readonly IPlatformService _platformService;
		private List<ProfileViewModelItem> _userProfile;

		public ProfileViewModel(IProfileService profileService, IPlatformService platformService)
		{
			_profileService = profileService;
			_platformService = platformService;

			UpdateProfileCommand = new RelayCommandAsync<ProfileViewModelItem>(async item =>
			{
				if (item == null)
				{
					return;
				}

				var profile = await _profileService.GetProfile();

				// An Id outside the five constants changes nothing, but the unchanged profile is
				// still saved.
				switch (item.Id)
				{
					case ProfileValueWeight:
						profile.Weight = item.AsNumber().Value;
						break;
					case ProfileValueHeight:
						profile.Height = item.AsNumber().Value;
						break;
					case ProfileValueBorn:
						profile.BirthDate = item.AsDate().Value;
						break;
					case ProfileValueActivityLevel:
						// The stored value is one of the names from Enum.GetNames, so Enum.Parse
						// maps it back; a string that is not a member name makes Enum.Parse throw
						// ArgumentException.
						profile.PhysicalActivity = (PhysicalActivityTypes)Enum.Parse(typeof(PhysicalActivityTypes), item.AsOptions().Value);
						break;
					case ProfileValueGender:
						// For example, the key "you_are_male" becomes GenderTypes.Male, and any
						// other key becomes Female.
						profile.Gender = ConvertGenderStringKeyToGenderType(item.AsOptions().Value);
						break;
				}

				_profileService.SaveProfile(profile);
			});
        }

        public RelayCommandAsync<ProfileViewModelItem> UpdateProfileCommand { get; }
		
        public List<ProfileViewModelItem> UserProfile
		{
			get => _userProfile;

			set
			{
				_userProfile = value;
				NotifyPropertyChanged();
			}
		}

		/// <summary>
		/// Builds a fresh list on every activation and assigns it through the setter, so the view
		/// is notified once for the whole list rather than per item.
		/// </summary>
		public override async void OnActivated()
		{
			base.OnActivated();

			var profile = await _profileService.GetProfile();

			UserProfile = new List<ProfileViewModelItem>
			{
				new ProfileViewModelItemNumber
				{
					// Each item copies its ReadOnly flag from the matching profile flag, so the
					// view can lock fields such as a read-only birth date.
					Id = ProfileValueWeight,
					ReadOnly = profile.WeightReadOnly,
					Type = ProfileViewModelItem.ProfileItemTypes.EditNumber,
					Title = _platformService.GetResourceString("weight"),
					Value = profile.Weight,
					Unit = _platformService.GetResourceString("weight_unit")
				},
				new ProfileViewModelItemNumber
				{
					Id = ProfileValueHeight,
					ReadOnly = profile.HeightReadOnly,
					Type = ProfileViewModelItem.ProfileItemTypes.EditNumber,
					Title = _platformService.GetResourceString("height"),
					Value = profile.Height,
					Unit = _platformService.GetResourceString("height_unit")
				},
				new ProfileViewModelItemDate
				{
					Id = ProfileValueBorn,
					ReadOnly = profile.BirthDateReadOnly,
					Type = ProfileViewModelItem.ProfileItemTypes.EditDate,
					Title = _platformService.GetResourceString("born"),
					Value = profile.BirthDate
				},
				new ProfileViewModelItemOptions
				{
					Id = ProfileValueActivityLevel,
					ReadOnly = profile.PhysicalActivityReadOnly,
					Type = ProfileViewModelItem.ProfileItemTypes.EditOptions,
					Title = _platformService.GetResourceString("activity_level"),
					Value = profile.PhysicalActivity.ToString(),
					Options = Enum.GetNames(typeof(PhysicalActivityTypes)).ToList()
				},
                new ProfileViewModelItemOptions
				{
					Id = ProfileValueGender,
					ReadOnly = profile.GenderReadOnly,
					Type = ProfileViewModelItem.ProfileItemTypes.EditOptions,
					Title = _platformService.GetResourceString("sex"),
					Value = ConvertGenderTypeToStringKey(profile.Gender),
					Options = GetGenderTypesAsStringKeys()
				}
			};
		}

		/// <summary>
		/// Any key other than "you_are_male", including null, maps to Female.
		/// </summary>
		private GenderTypes ConvertGenderStringKeyToGenderType(string genderStringKey)
		{
			switch (genderStringKey)
			{
				case "you_are_male":
					return GenderTypes.Male;
				case "you_are_female":
				default:
					return GenderTypes.Female;
			}
		}

		private List<string> GetGenderTypesAsStringKeys() => new List<string> { "you_are_male", "you_are_female" };

		/// <summary>
		/// This is the inverse of the key conversion above: Male gives "you_are_male" and every
		/// other value gives "you_are_female", so a round trip keeps Male and Female unchanged.
		/// </summary>
		private string ConvertGenderTypeToStringKey(GenderTypes genderType)
		{
			switch (genderType)
			{
				case GenderTypes.Male:
					return "you_are_male";
				case GenderTypes.Female:
				default:
					return "you_are_female";
			}
		}
	}
}
