namespace SydaNia;
