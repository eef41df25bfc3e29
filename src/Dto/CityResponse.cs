/*
 * Groups three City arrays (full, recommended and history); each City holds a nullable id, a name,
 * a pinyin and longitude and latitude as doubles.
 */
using RALNOZA.Base.Client;

namespace RALNOZA.Store.Model.Dto;

public class CityResponse
{
    public City[] CityList { get; set; }

    public City[] RecommendCityList { get; set; }   

    public City[] HistoryCityList { get; set; }
}

public class City: ICity
{
    public int? CityId { get; set; }

    public string CityName { get; set; }


    public string Pinyin { get; set; }  

    public double Longitude { get; set; }

    public double Latitude { get; set; }
}
