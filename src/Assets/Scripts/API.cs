public enum APIRequesType
{
    GET,
    POST,
    PUT,
    DELETE
};
