/*
 * Keeps the user's single profile in the Realm database and mirrors its body values with the
 * platform health store. A read takes the stored profile and then lets health values override it,
 * marking each overridden field read-only when the health store won't accept writes. A save pushes
 * to the health store first and then replaces the stored record. Every failure is logged and
 * swallowed, so a read always returns a profile and a failed save does nothing visible.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Libra.Core.Model;
using Realms;

namespace Libra.Core.Service
{
    public class ProfileService : IProfileService
    {
        private readonly IMapperService _mapper;
        private readonly ILoggerService _logger;
        private readonly IPlatformHealthService _platformHealthService;

        public ProfileService(IMapperService mapper, ILoggerService logger, IPlatformHealthService platformHealthService)
        {
            _mapper = mapper;
            _logger = logger;
            _platformHealthService = platformHealthService;
        }

        /// <summary>
        /// Saving a blank profile also pushes its default height, weight, birth date and gender to
        /// the health store.
        /// </summary>
        public void CreateEmpyProfile()
        {
            SaveProfile(new Profile());
        }

        public async Task<Profile> GetProfile()
        {
            // Starts blank so that a missing stored record still yields a profile the health
            // values can fill.
            Profile profile = new Profile();

            try
            {
                // First get profile from DB if exist
                using (var realm = Realm.GetInstance())
                {
                    var result = realm.All<ProfileDto>()?.FirstOrDefault();

                    if (result != null)
                    {
                        profile = _mapper.Mapper.Map<Profile>(result);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex, "GetProfile");
                // A database failure returns a blank profile at once, without consulting the
                // health store.
                return new Profile();
            }

            try
            {
                // Then get some overridden values from Health Kit
                var dob = await _platformHealthService.GetValue<DateTime>(PlatformHealthValueTypes.DateOfBirth);
                // Each value is applied only if the read succeeded, so a failed read keeps the
                // stored value. A throw stops the remaining reads but keeps the ones already
                // applied.
                if (dob.Success)
                {
                    profile.BirthDate = dob.Value;
                    profile.BirthDateReadOnly = !dob.CanWrite;
                }

                var gender = await _platformHealthService.GetValue<GenderTypes>(PlatformHealthValueTypes.Gender);
                if (gender.Success)
                {
                    profile.Gender = gender.Value;
                    profile.GenderReadOnly = !gender.CanWrite;
                }

                var weight = await _platformHealthService.GetValue<int>(PlatformHealthValueTypes.Weight);
                if (weight.Success)
                {
                    profile.Weight = weight.Value;
                    profile.WeightReadOnly = !weight.CanWrite;
                }

                var height = await _platformHealthService.GetValue<int>(PlatformHealthValueTypes.Height);
                if (height.Success)
                {
                    profile.Height = height.Value;
                    profile.HeightReadOnly = !height.CanWrite;
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex, "GetProfile");
            }

            return profile;
        }

        /// <summary>
        /// True when at least one stored profile exists. A database error reports false.
        /// </summary>
        public bool HasProfile()
        {
            try
            {
                using (var realm = Realm.GetInstance())
                {
                    return realm.All<ProfileDto>()?.FirstOrDefault() != null;
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex, "HasProfile");
            }

            return false;
        }


        public void SaveProfile(Profile profile)
        {
            // The health writes sit in their own try, so a failure there still lets the database
            // save run.
            try
            {
                _platformHealthService.SetValue(PlatformHealthValueTypes.Height, profile.Height);
                _platformHealthService.SetValue(PlatformHealthValueTypes.Weight, profile.Weight);
                _platformHealthService.SetValue(PlatformHealthValueTypes.DateOfBirth, profile.BirthDate);
                _platformHealthService.SetValue(PlatformHealthValueTypes.Gender, profile.Gender);
            }
            catch (Exception ex)
            {
                _logger.Log(ex, "SaveProfile");
            }

            try
            {
                using (var realm = Realm.GetInstance())
                using (var trans = realm.BeginWrite())
                {
                    // Removing all records first, inside the same transaction, keeps exactly one
                    // profile stored. If anything throws before Commit, disposing the transaction
                    // discards the removal too.
                    realm.RemoveAll<ProfileDto>();

                    var profileDto = _mapper.Mapper.Map<ProfileDto>(profile);

                    realm.Add(profileDto, false);

                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex, "SaveProfile");
            }
        }
    }
}
